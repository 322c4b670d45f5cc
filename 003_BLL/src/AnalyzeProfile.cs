/*
 * Holds a list of string rows, exposed through Buffers, with no logic of its own.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    public class AnalyzeProfile
    {        
        private List<List<String>> buffer;
        public List<List<String>> Buffers
        {
            get { return buffer; }
            set { buffer = value; }
        }
    }
}

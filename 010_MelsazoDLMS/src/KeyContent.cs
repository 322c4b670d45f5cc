using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 密钥内容
    /// </summary>
    class KeyContent
    {
        private string meterName;//表表号
        private List<string> keyList;//密钥站内容
        
        /// <summary>
        /// The instance of KeyContent built function
        /// </summary>
        //SFT=1.生产字符串（生产线用）
        //密钥站名称(4 bytes BCD，高字节在前)--表号
        //密钥站内容(每个密钥16 bytes)--密钥列表

        //解析过程：
        //interpret sFT=1 string（Production line test used string）
        //meter number（Key Station Name）(4 bytes BCD，high byte first )--meter Number
        //key  data（Key Station Contents）(16 bytes per key)--Key list
        internal KeyContent(String meterNo)
        {
            // keyList starts empty and is not filled by this constructor.
            meterName = meterNo;   
            keyList = new List<string>();
        }
        private KeyContent()
        {
         
        }
     }
}

/*
 * A typed list of RegisterUtil items built on CollectionBase: every member hands its call to the
 * inner List, and the indexer casts items back to RegisterUtil when they are read.
 */
using System;
using System.Collections.Generic;
using Utils;

namespace DAL
{
    public class OBISCollection : System.Collections.CollectionBase
    {
        // 定义一个索引器
        // 这个类本身表现为一个数组
        public RegisterUtil this[int index]
        {
            // 读取集合中的某一项
            get
            {
                // An index outside 0 to Count-1 makes the inner list throw.
                return ((RegisterUtil)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Add(RegisterUtil value)
        {
            // Returns the position at which the item was added.
            return (List.Add(value));
        }

        /// <summary>
        /// 检索元素
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(RegisterUtil value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, RegisterUtil value)
        {
            List.Insert(index, value);
        }

        public void Remove(RegisterUtil value)
        {
            List.Remove(value);
        }

        public bool Contains(RegisterUtil value)
        {

            // Uses the inner list's own equality check to find a match.
            return (List.Contains(value));
        }
    }
}

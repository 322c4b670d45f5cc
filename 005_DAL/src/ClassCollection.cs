/*
 * A typed list of Utils.DBUtility.ObjectClassUtil items built on CollectionBase: every member
 * hands its call to the inner List, and the indexer casts each item back to ObjectClassUtil when
 * it is read.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    public class ClassCollection : System.Collections.CollectionBase
    {
        // 定义一个索引器
        // 这个类本身表现为一个数组
        public Utils.DBUtility.ObjectClassUtil this[int index]
        {
            // 读取集合中的某一项
            get
            {
                // An index outside 0 to Count-1 makes the inner list throw.
                return ((Utils.DBUtility.ObjectClassUtil)List[index]);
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
        public int Add(Utils.DBUtility.ObjectClassUtil value)
        {
            // Returns the position of the new item, which is the old Count.
            return (List.Add(value));
        }

        /// <summary>
        /// 检索元素
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(Utils.DBUtility.ObjectClassUtil value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, Utils.DBUtility.ObjectClassUtil value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Removes the first item that the list's own equality check matches.
        /// </summary>
        public void Remove(Utils.DBUtility.ObjectClassUtil value)
        {
            List.Remove(value);
        }

        public bool Contains(Utils.DBUtility.ObjectClassUtil value)
        {

            return (List.Contains(value));
        }
    }
}

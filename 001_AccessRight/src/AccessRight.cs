/*
 * Holds access-right data as a serializable tree: one record with authorization level and project
 * type, its products, and under each product a nested tree of functions. Serialize writes this
 * whole object to a file through the EncryDecry helper. Deserialize reads an object back and
 * copies its fields into this instance.
 */
using System;
using System.Collections.Generic;
using EncryDecryLib;

namespace AccessRight
{
    [Serializable]
    public class AccessRightClass
    {
        public string classVersion = "1.0";            //版本信息
        public int authorizeLevel;                     //授权级别
        public int projectType;
        public int projectSubType;
        public List<ProductClass> productList = new List<ProductClass>();

        public AccessRightClass()
        {
        }

        public void Serialize(string filename)  //序列化
        {
            try
            {
                EncryDecry.Serialize(this, filename);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void Deserialize(string filename)   //反序列化
        {
            try
            {
                // The cast throws if the file holds a different type. A null result passes through
                // to Copy.
                AccessRightClass accessrightclass = (AccessRightClass)EncryDecry.Deserialize(filename);
                Copy(accessrightclass);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void Copy(AccessRightClass accessrightclass)   //复制
        {
            // On null, the instance keeps all of its current values.
            if (accessrightclass != null)
            {
                this.classVersion = accessrightclass.classVersion;

                this.authorizeLevel = accessrightclass.authorizeLevel;
                this.projectType = accessrightclass.projectType;
                this.projectSubType = accessrightclass.projectSubType;

                CopyProductList(accessrightclass.productList);
            }
        }

        private void CopyProductList(List<ProductClass> list)
        {
            // Takes over the deserialized list by reference rather than copying its items.
            this.productList = list;
        }
    }

    [Serializable]
    public class ProductClass
    {
        public string productName;
        public string productCode;
        public int productID;      //项目编号
        public int authorizeLevel;    //授权级别
        public int projectCode;     //加工软件项目编号

        public List<FunctionClass> functionList = new List<FunctionClass>();
    }


    [Serializable]
    public class FunctionClass
    {
        public int productID;      //项目编号
        public string productCode;
        public int authorizeLevel;    //授权级别

        public string functionName;   //功能名
        public string functionCode;  //功能超级户编号
        public int functionID;
        public string parentFunctionCode;
        public AccessLevel accessLevel;

        /// <summary>
        /// Functions nest to any depth, and each child holds its own sub-list.
        /// </summary>
        public List<FunctionClass> functionList = new List<FunctionClass>();
    }

    /// <summary>
    /// Values number from 0 in declaration order, so reordering them changes what stored files
    /// mean.
    /// </summary>
    public enum AccessLevel
    {
        el_Public,
        el_LLS,
        el_HLS,
        el_UpGrade,
        Admin,
    }
}

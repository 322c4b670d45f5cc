/*
 * Reads and writes product and function records, the links between them, and the authorized views
 * through one DBAccessClass instance, and syncs an access-right file into those tables. Every SQL
 * statement is built as text, so each caller-supplied code goes through SqlNumber and each name
 * through EscapeSqlText first. A sync runs in a fixed order: SyncAccessRightToDB loads the file,
 * SyncProductListToDB clears the Reserved1 mark on all product–function links, then each
 * Admin-level product is inserted or updated and SyncFunctionList walks its function tree. That
 * walk upserts each function and re-marks its product link with Reserved1=1. In the upserts, an ID
 * of 0 means "not found, insert" and any other ID means "update that row".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AccessRight;
using DBInterface;
using System.Data;
using System.Globalization;

namespace AuthorizeDBAccess
{
    /// <summary>
    /// Holds one database handle plus the file name and password needed to request it again;
    /// instances keep no other state between calls.
    /// </summary>
    public class AuthorizeDBAccessClass
    {
        /// <summary>
        /// Most methods call GetInstance again when this is null, but UpdateProduct,
        /// UpdateFunction, UpdateProductFunction and SetSynSignToProductFuncTable use it directly
        /// and rely on the constructor having set it.
        /// </summary>
        private DBAccessClass _dbAccess;
        /// <summary>
        /// Kept only so later calls can pass the same arguments to DBAccessClass.GetInstance.
        /// </summary>
        private string fileName;
        private string passWord;

        /// <summary>
        /// Optional callback; during a sync it receives each Admin product's name before that
        /// product is written, or a message when the file's level is not Admin.
        /// </summary>
        public SyncProgressDelegate syncProgressDelegate;

        public AuthorizeDBAccessClass(string filename, string password)
        {
            _dbAccess = DBAccessClass.GetInstance(filename, password);
            fileName = filename;
            passWord = password;
        }

        /// <summary>
        /// Returns an empty list, never null, when the query yields no rows or no DataSet; the int
        /// parameter turns into digits only, so it needs no SqlNumber.
        /// </summary>
        public List<ProductClass> QueryProduct(int projecttype)
        {
            List<ProductClass> productlist = new List<ProductClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                DataSet ds = this._dbAccess.GetDataSetBySQL("Select * from tb_Product where ProjectCode=" + projecttype.ToString(), "tb_Product");
                // A non-null DataSet is assumed to contain a first table; only the row count is
                // checked.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    ProductClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new ProductClass();
                        item.productID = Convert.ToInt32(row["ID"]);
                        item.productCode = row["ProductCode"].ToString();
                        item.productName = row["ProductName"].ToString();
                        item.projectCode = Convert.ToInt32(row["ProjectCode"]);

                        productlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return productlist;
        }

        /// <summary>
        /// SqlNumber rejects a non-numeric code with ArgumentException before any query runs, and
        /// the catch passes it on to the caller; results come back in FunctionCode order.
        /// </summary>
        public List<FunctionClass> QueryFunction(string parentfunctioncode)
        {
            List<FunctionClass> functionlist = new List<FunctionClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                DataSet ds = this._dbAccess.GetDataSetBySQL("Select * from tb_Function where ParentFunctionCode=" + SqlNumber(parentfunctioncode) + " order by FunctionCode asc", "tb_Function");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    FunctionClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new FunctionClass();
                        item.functionID = Convert.ToInt32(row["ID"]);
                        item.functionName = row["FunctionName"].ToString();
                        item.functionCode = row["FunctionCode"].ToString();
                        item.parentFunctionCode = row["ParentFunctionCode"].ToString();
                        // The cast accepts any stored integer, including values that match no
                        // named AccessLevel member.
                        item.accessLevel = (AccessLevel)Convert.ToInt32(row["AccessLevel"]);

                        functionlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return functionlist;
        }

        /// <summary>
        /// Same row mapping as the filtered overload, but over every tb_Function row.
        /// </summary>
        public List<FunctionClass> QueryFunction()
        {
            List<FunctionClass> functionlist = new List<FunctionClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                DataSet ds = this._dbAccess.GetDataSetBySQL("Select * from tb_Function order by FunctionCode asc", "tb_Function");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    FunctionClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new FunctionClass();
                        item.functionID = Convert.ToInt32(row["ID"]);
                        item.functionName = row["FunctionName"].ToString();
                        item.functionCode = row["FunctionCode"].ToString();
                        item.parentFunctionCode = row["ParentFunctionCode"].ToString();
                        item.accessLevel = (AccessLevel)Convert.ToInt32(row["AccessLevel"]);

                        functionlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return functionlist;
        }

        public void DeleteProduct(int id)
        {
            if (this._dbAccess == null)
            {
                this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
            }

            try
            {
                this._dbAccess.ExecuteSQL("Delete from tb_Product where ID=" + id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteFunction(int id)
        {
            if (this._dbAccess == null)
            {
                this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
            }

            try
            {
                this._dbAccess.ExecuteSQL("Delete from tb_Function where ID=" + id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A productid of 0 inserts a new row and any other value updates that ID, which fits the 0
        /// that FindProductInDB returns for a missing product. For example, code "007" and name
        /// "A'B" become ProductCode=7 and ProductName='A''B'.
        /// </summary>
        public void UpdateProduct(string productcode, string productname, int projectcode, int productid)
        {
            string sql;

            if (productid == 0)
                sql = string.Format("Insert into tb_Product(ProductCode, ProductName,ProjectCode) values({0},'{1}',{2})",
                    SqlNumber(productcode), EscapeSqlText(productname), projectcode);
            else
                sql = string.Format("Update tb_Product set ProductCode={0}, ProductName='{1}',ProjectCode={2} where ID={3}",
                    SqlNumber(productcode), EscapeSqlText(productname), projectcode, productid);
            try
            {
                _dbAccess.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void UpdateFunction(string functioncode, string functionname, string parentfunctioncode, int accesslevel, int functionid)
        {
            string sql;

            // The function code and parent code are written without quotes after numeric
            // normalization, while the name is quoted and escaped; functionid 0 selects the
            // insert.
            if (functionid == 0)
                sql = string.Format("Insert into tb_Function(FunctionCode, FunctionName,ParentFunctionCode, AccessLevel) values({0},'{1}',{2},{3})",
                    SqlNumber(functioncode), EscapeSqlText(functionname), SqlNumber(parentfunctioncode), accesslevel);
            else
                sql = string.Format("Update tb_Function set FunctionCode={0}, FunctionName='{1}',ParentFunctionCode={2}, AccessLevel={3} where ID={4}",
                    SqlNumber(functioncode), EscapeSqlText(functionname), SqlNumber(parentfunctioncode), accesslevel, functionid);

            try
            {
                _dbAccess.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the v_AuthorizedProduct view, where the product key comes from the ProductID
        /// column rather than ID.
        /// </summary>
        public List<ProductClass> QueryAuthorizedProduct(int projectcode)
        {
            List<ProductClass> productlist = new List<ProductClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                DataSet ds = this._dbAccess.GetDataSetBySQL("Select * from v_AuthorizedProduct where ProjectCode=" + projectcode.ToString(), "v_AuthorizedProduct");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    ProductClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new ProductClass();
                        item.productID = Convert.ToInt32(row["ProductID"]);
                        item.productCode = row["ProductCode"].ToString();
                        item.productName = row["ProductName"].ToString();
                        item.projectCode = Convert.ToInt32(row["ProjectCode"]);

                        productlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return productlist;
        }

        /// <summary>
        /// Fixes ParentFunctionCode at 0 and applies no ordering. Unlike the three-argument
        /// overload, the first string here is the product code, and because both are strings a
        /// swapped call still compiles.
        /// </summary>
        public List<FunctionClass> QueryAuthorizedFunction(string productcode, string projectcode)
        {
            List<FunctionClass> functionlist = new List<FunctionClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                DataSet ds = this._dbAccess.GetDataSetBySQL(string.Format("Select * from v_AuthorizedFunction where ParentFunctionCode = 0 and ProductCode={0} and ProjectCode={1}",
                    SqlNumber(productcode), SqlNumber(projectcode)), "v_AuthorizedFunction");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    FunctionClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new FunctionClass();
                        item.functionID = Convert.ToInt32(row["FunctionID"]);
                        item.functionName = row["FunctionName"].ToString();
                        item.functionCode = row["FunctionCode"].ToString();
                        item.parentFunctionCode = row["ParentFunctionCode"].ToString();
                        item.accessLevel = (AccessLevel)Convert.ToInt32(row["AccessLevel"]);

                        functionlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return functionlist;
        }

        /// <summary>
        /// Takes the parent code first, then product and project, and sorts the result by
        /// FunctionCode; every code must parse as a number or ArgumentException is raised.
        /// </summary>
        public List<FunctionClass> QueryAuthorizedFunction(string parentfunctioncode, string productcode, string projectcode)
        {
            List<FunctionClass> functionlist = new List<FunctionClass>();

            try
            {
                if (this._dbAccess == null)
                {
                    this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
                }

                string sql = string.Format("Select * from v_AuthorizedFunction where ParentFunctionCode = {0} and ProductCode={1} and ProjectCode={2} order by FunctionCode",
                    SqlNumber(parentfunctioncode), SqlNumber(productcode), SqlNumber(projectcode));

                DataSet ds = this._dbAccess.GetDataSetBySQL(sql, "v_AuthorizedFunction");
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    FunctionClass item;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        item = new FunctionClass();
                        item.functionID = Convert.ToInt32(row["FunctionID"]);
                        item.functionName = row["FunctionName"].ToString();
                        item.functionCode = row["FunctionCode"].ToString();
                        item.parentFunctionCode = row["ParentFunctionCode"].ToString();
                        item.accessLevel = (AccessLevel)Convert.ToInt32(row["AccessLevel"]);

                        functionlist.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return functionlist;
        }

        /// <summary>
        /// 从权限授权文件中同步到数据库书权限数据表中
        /// </summary>
        /// <param name="accessrightfile">权限授权文件名</param>
        public bool SyncAccessRightToDB(string accessrightfile)
        {
            // Returns false only when the file does not exist. An existing file returns true even
            // when its level is not Admin and nothing is written, while errors from Deserialize or
            // the database propagate.
            try
            {
                if (File.Exists(accessrightfile))
                {
                    AccessRightClass accrightclass = new AccessRightClass();
                    accrightclass.Deserialize(accessrightfile);

                    // Only a file whose top-level authorizeLevel equals Admin is synced; any other
                    // level just reports through the callback.
                    if (accrightclass.authorizeLevel == (int)AccessLevel.Admin)
                    {
                        SyncProductListToDB(accrightclass);
                    }
                    else
                    {
                        if (this.syncProgressDelegate != null)
                        {
                            this.syncProgressDelegate("Access right file is invalid.");
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Clears Reserved1 on every link before walking the products, so after the walk a 0
        /// remains only on links the file did not mention; nothing in this class reads that mark
        /// afterwards.
        /// </summary>
        private void SyncProductListToDB(AccessRightClass accessrightclass)
        {
            if (accessrightclass != null)
            {
                SetSynSignToProductFuncTable();
                int sigid;
                foreach (ProductClass pclass in accessrightclass.productList)
                {
                    // Products below Admin level are skipped together with their whole function
                    // tree.
                    if (pclass.authorizeLevel == (int)AccessLevel.Admin)
                    {
                        if (this.syncProgressDelegate != null)
                        {
                            this.syncProgressDelegate(pclass.productName);
                        }

                        // The lookup has to run before UpdateProduct decides between insert and
                        // update. The product write must also come before SyncFunctionList,
                        // because UpdateProductFunction looks the product ID up again and a newly
                        // inserted row must already exist.
                        sigid = FindProductInDB(pclass.productCode, accessrightclass.projectType);
                        this.UpdateProduct(pclass.productCode, pclass.productName, accessrightclass.projectType,sigid);

                        SyncFunctionList(pclass.functionList, pclass.productCode, accessrightclass.projectType);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first through each function's own functionList; a non-Admin
        /// function is skipped along with all of its children.
        /// </summary>
        private void SyncFunctionList(List<FunctionClass> list, string productcode, int projectcode)
        {
            if (list != null)
            {
                int sigid,pfid;
                foreach (FunctionClass function in list)
                {
                    if (function.authorizeLevel == (int)AccessLevel.Admin)
                    {
                        // Functions are matched by FunctionCode alone, so a code shared by several
                        // products maps to a single tb_Function row, and each product gets its own
                        // tb_ProductFunc link to it.
                        sigid = FindFunctionInDB(function.functionCode);
                        this.UpdateFunction(function.functionCode, function.functionName,
                            function.parentFunctionCode, (int)function.accessLevel, sigid);

                        // Runs after UpdateFunction so that a function inserted just before
                        // already has an ID the link lookup and insert can find.
                        pfid = FindProductFuncInDB(productcode, projectcode, function.functionCode);
                        UpdateProductFunction(productcode, projectcode, function.functionCode,pfid);

                        SyncFunctionList(function.functionList, productcode, projectcode);
                    }
                }
            }
        }

        /// <summary>
        /// For an existing link (non-zero ID) it only sets Reserved1 back to 1. For a new link it
        /// inserts with Reserved1=1, but it builds the insert only when both the product and the
        /// function lookups return an ID above 0.
        /// </summary>
        private void UpdateProductFunction(string productcode, int projectcode, string functioncode, int productfuncid)
        {
            string sql = "";

            if (productfuncid == 0)
            {
                int proid, funcid;
                proid = FindProductInDB(productcode, projectcode);
                funcid = FindFunctionInDB(functioncode);

                if (proid > 0 && funcid > 0)
                {
                    sql = string.Format("Insert into tb_ProductFunc(ProductID, FunctionID, Reserved1) values({0},{1},1)",
                        proid, funcid);
                }
            }
            else
            {
                sql = "Update tb_ProductFunc set Reserved1=1 where ID=" + productfuncid.ToString();
            }

            try
            {
                _dbAccess.ExecuteSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Joins the link table to tb_Product and tb_Function, matching on function code, product
        /// code and project code. It returns the first matching link ID, or 0 when none exists.
        /// </summary>
        private int FindProductFuncInDB(string productcode, int projectcode, string functioncode)
        {
            if (this._dbAccess == null)
            {
                this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
            }

            string sql = string.Format("Select a.ID as PFID from tb_ProductFunc a, tb_Product b, tb_Function c where a.ProductID=b.ID and a.FunctionID=c.ID and c.FunctionCode={0} and b.ProductCode={1} and b.ProjectCode={2}", SqlNumber(functioncode), SqlNumber(productcode), projectcode);
            DataSet ds = this._dbAccess.GetDataSetBySQL(sql, "tb_ProductFunc");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["PFID"]);
            }

            return 0;
        }

        /// <summary>
        /// Sets Reserved1 to 0 on every tb_ProductFunc row, for all products and projects, not just
        /// the ones in the file.
        /// </summary>
        private void SetSynSignToProductFuncTable()
        {
            try
            {
                _dbAccess.ExecuteSQL("Update tb_ProductFunc set Reserved1=0");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the ID of the first row with this FunctionCode, or 0 when there is none; the
        /// query sets no order, so with duplicate codes which ID comes back is up to the database.
        /// </summary>
        private int FindFunctionInDB(string functioncode)
        {
            if (this._dbAccess == null)
            {
                this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
            }

            string sql = string.Format("Select * from tb_Function where FunctionCode={0}", SqlNumber(functioncode));
            DataSet ds = this._dbAccess.GetDataSetBySQL(sql, "tb_Function");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            }

            return 0;
        }

        /// <summary>
        /// A product is identified by code and project together, so the same code under two
        /// projects gives two different IDs; 0 means not found.
        /// </summary>
        private int FindProductInDB(string productcode, int projectcode)
        {
            if (this._dbAccess == null)
            {
                this._dbAccess = DBAccessClass.GetInstance(fileName, passWord);
            }

            string sql = string.Format("Select * from tb_Product where ProductCode={0} and ProjectCode={1}", SqlNumber(productcode), projectcode);
            DataSet ds = this._dbAccess.GetDataSetBySQL(sql, "tb_Product");
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            }

            return 0;
        }

        /// <summary>
        /// Normalizes a code so that only a decimal number reaches the SQL text. NumberStyles.Float
        /// allows surrounding whitespace, a leading sign, a decimal point and an exponent, but not
        /// thousands separators, and both parsing and output use the invariant culture. For example
        /// " 007 " gives "7", "1e2" gives "100", and "1.50" keeps its scale as "1.50"; null or
        /// "abc" throws ArgumentException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Invalid numeric code: " + value);
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; null stays
        /// null, and string.Format then renders it as empty text, giving ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Signature of the progress callback; the string is either a product name or a status message.
    /// </summary>
    public delegate void SyncProgressDelegate(string info);
}

/*
 * Loads the codeDictionary rows of one dictionary type, ordered by code, as a list.
 */
namespace AlriLin.Common
{
    #region 引用
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web;
using AlriLinDB;

    #endregion 引用
    /// <summary>
    /// 系统公用方法
    /// </summary>
    public class publicSysMethod
    {
        /// <summary>
        /// 根据字典类型返回对应的数据集
        /// </summary>
        /// <param name="typeName">字典类型</param>
        /// <returns></returns>
        public List<codeDictionary> returnCodeDictionaryList(string typeName)
        {
            if (!string.IsNullOrEmpty(typeName))
            {
                using (RenbeZoDataClassesDataContext WSdb = new RenbeZoDataClassesDataContext())
                {
                    // ToList runs the query inside the using block, before the data context is
                    // disposed.
                    return WSdb.codeDictionary.Where(p => p.typeName == typeName).OrderBy(p => p.code).ToList();
                }
            }
            else
            {
                // A null or empty type name returns an empty list and opens no database
                // connection.
                return new List<codeDictionary>();
            }
        }
    }
}

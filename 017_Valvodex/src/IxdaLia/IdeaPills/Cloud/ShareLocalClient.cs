/*
 * Stores, deletes and looks up shared pill data in local SQLite storage. Saving and deleting go
 * through the IdeaPillDB singleton, while the four Get lookups query the passed table by its _id
 * column and take field 0 of the first row found. SaveShare throws for any pill whose OperType is
 * not Share or Reference. The lookups never return null: a missing row or a non-string value gives
 * an empty list, and any other result is a list holding one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxdaLia.DataContract.IdeaPills;
using System.Security.Policy;
using IxdaLia.IdeaPills.DB;
using IxdaLia.App.Config;
using IxdaLia.DataContract.Telephonys.SimCards;
using IxdaLia.DataContract.Settings;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.UserDomain.Reserved;

namespace IxdaLia.IdeaPills.Cloud
{
    public class ShareLocalClient
    {
        public bool SaveShare(LocalDBSQLTableBase taboperUser, PillsLocalModel data)
        {
            // A null OperType also throws, so only these two operation types are ever written
            // here. For example, OperType Share passes, while any other value throws before the
            // database is touched.
            if (data.OperType == null || (data.OperType.Value != (int)PillOperType.Share && data.OperType.Value != (int)PillOperType.Reference))
            {
                throw new Exception("You can not save a None-Share Pill to this table.");
            }

            //1. add it into share local sqlite3
            bool isOk = IdeaPillDB.Ins.SaveSharedPillToLocalDB(data);

            return isOk;
        }

        /// <summary>
        /// Returns whatever IdeaPillDB reports for removing the shared record with this id.
        /// </summary>
        public bool DeleteShareBy(LocalDBSQLTableBase taboperUser, long id)
        {
            //2. delete it from share local sqlite3
            return IdeaPillDB.Ins.DeleteSharedPillRecord(id);
        }

        /// <summary>
        /// Same shape as DeleteShareBy, but it calls IdeaPillDB.DeleteSyncedSharedPill instead and
        /// returns that result.
        /// </summary>
        public bool DeleteSyncedShareBy(LocalDBSQLTableBase taboperUser, long id)
        {
            //2. delete it from share local sqlite3
            return IdeaPillDB.Ins.DeleteSyncedSharedPill(id);
        }

        public IList<string> GetQuotastring(LocalDBSQLTableBase taboperUser, long quotaId)
        {
            List<string> buttonsList = new List<string>();
            string[] fieldNames = { };
            string[] identifiers = { };
            // The filter is a single equality on _id with the id written as text; for example,
            // quotaId 42 gives _id = "42".
            string[] whereFieldNames = { "_id" };
            string[] whereFieldVals = { quotaId.ToString() };
            var list = taboperUser.QueryDataBy(true, fieldNames, identifiers, whereFieldNames, whereFieldVals, null, null, null, null);
            // No row gives an empty list rather than null, so callers can iterate over the result
            // without a null check.
            if (list == null || list.Count == 0)
            {
                return buttonsList;
            }

            // Only field 0 of the first row is read. The as cast turns a non-string value into
            // null, and a null value is not added.
            string buttons = list[0].GetValueOfField(0) as string;
            if (buttons != null)
            {
                buttonsList.Add(buttons);
            }
            return buttonsList;
        }

        /// <summary>
        /// Same _id lookup as GetQuotastring, keyed by paCid, and the result holds at most one
        /// string.
        /// </summary>
        public IList<string> GetCategoryNameString(LocalDBSQLTableBase taboperUser, long paCid)
        {
            List<string> namesList = new List<string>();
            string[] fieldNames = { };
            string[] identifiers = { };
            string[] whereFieldNames = { "_id" };
            string[] whereFieldVals = { paCid.ToString() };
            var list = taboperUser.QueryDataBy(true, fieldNames, identifiers, whereFieldNames, whereFieldVals, null, null, null, null);
            if (list == null || list.Count == 0)
            {
                return namesList;
            }

            string names = list[0].GetValueOfField(0) as string;
            if (names != null)
            {
                namesList.Add(names);
            }
            return namesList;
        }

        /// <summary>
        /// Same _id lookup, returning the first row's field 0 as raw text; the text is not parsed
        /// here, and the list holds at most one element.
        /// </summary>
        public IList<string> GetAreaString(LocalDBSQLTableBase taboperUser, long actiAreaId)
        {
            List<string> retList = new List<string>();

            string[] fieldNames = { };
            string[] identifiers = { };
            string[] whereFieldNames = { "_id" };
            string[] whereFieldVals = { actiAreaId.ToString() };
            var list = taboperUser.QueryDataBy(true, fieldNames, identifiers, whereFieldNames, whereFieldVals, null, null, null, null);
            if (list == null || list.Count == 0)
            {
                return retList;
            }

            string areaJson = list[0].GetValueOfField(0) as string;
            if (areaJson != null)
            {
                retList.Add(areaJson);
            }
            return retList;
        }

        /// <summary>
        /// Identical lookup keyed by locationId, returning the stored text unparsed in a list of
        /// zero or one element.
        /// </summary>
        public IList<string> GetLocationString(LocalDBSQLTableBase taboperUser, long locationId)
        {
            List<string> retList = new List<string>();

            string[] fieldNames = { };
            string[] identifiers = { };
            string[] whereFieldNames = { "_id" };
            string[] whereFieldVals = { locationId.ToString() };
            var list = taboperUser.QueryDataBy(true, fieldNames, identifiers, whereFieldNames, whereFieldVals, null, null, null, null);
            if (list == null || list.Count == 0)
            {
                return retList;
            }

            string areaJson = list[0].GetValueOfField(0) as string;
            if (areaJson != null)
            {
                retList.Add(areaJson);
            }
            return retList;
        }
    }
}

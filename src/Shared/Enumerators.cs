// Stands in for the product's Shared.Enumerators: a class holding the enumerations the dialogs
// share. Where callers spell one value several ways, each spelling is an alias of that value.
namespace Shared
{
    public class Enumerators
    {
        public class ControlData
        {
            public enum DatabaseType
            {
                MSAccess = 0,
                SQLSERVER = 1,
                MSSQL = SQLSERVER, SQL = SQLSERVER, SQLServer = SQLSERVER, SQL_SERVER = SQLSERVER, SQL_Server = SQLSERVER,
                MsSQL = SQLSERVER, MsSQLServer = SQLSERVER, MSSqlServer = SQLSERVER, Sql = SQLSERVER,
                ORACLE = 2,
                Oracle = ORACLE, Oracle9i = ORACLE
            }
        }

        /// <summary>Keys of the forms in the translation store.</summary>
        public enum FormID
        {
            ApprovalStatusCodeMapping, ChangeReason, ECD, ItemMaster, PARTSEARCH, SEARCHWORDFILE, SEARCH_APPR_REQ_FRM,
            SEARCH_APPR_STAT, SEARCH_PART_GROUP, Search, SearchCheckList, SelectMom, _CSearchOrgInTypeCode, fcdocorigin, frmSearchCustomer
        }

        public enum MessageCode { APPLICATION_ERROR, SQL_QUERY_ERROR }

        /// <summary>SAVE_SEARCH.IS_PUBLIC values.</summary>
        public enum Search { Private = 0, Public = 1, MRU = 2 }

        /// <summary>SAVE_SEARCH.LOCATION_TYPE values.</summary>
        public enum SearchSave { BasicSearch = 0, CustomSearch = 1 }

        public enum SearchIds { PartTypeId, ShapeId }

        public enum SearchSelection { NONE = 0, SINGLE_SELECTION = 1, Single = SINGLE_SELECTION, MULTIPLE_SELECTION = 2, RADIO_SELECTION = 3 }

        public enum Objects { SecurityDCR = 1 }

        public enum ObjectType { }

        public enum Product { Nucleus }

        public enum AttributeID { CORRECTION_STATS = 1 }
    }
}

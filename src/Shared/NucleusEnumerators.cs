// Stands in for the product's Shared.NucleusEnumerators: a class holding the enumerations of the
// gateway calls (results, security, search). Failure spellings are aliases of one value (-1).
namespace Shared
{
    public class NucleusEnumerators
    {
        public enum ReturnCode_Nucleus { NotSet = 0, SuccessfulOperation = 1, Failed = -1, Failure = Failed, Error = Failed }

        public enum SecurityAccess { NoAccess = 0 }

        public enum Nucleus_Objects { PROJECT = 0 }

        public class Project
        {
            public enum Security { EDIT_PROJECT = 0 }

            public enum ProjectProperties { AreaCodes = 0 }
        }

        public class Search
        {
            public enum Operator { EqualTo = 0, NotEqualTo = 1 }

            public enum SearchableObject { TaskDetails = 0 }

            public enum SearchResultMode { ObjectDetails = 0 }
        }

        public class WBS
        {
            public enum ObjectType { Task = 1 }

            public enum LinkType { Link = 0 }
        }
    }
}

/*
 * Models master data as a total plus a list of entries, each pairing an integer id with a value
 * string and a type string. Both classes are plain get/set holders, and total is stored on its
 * own, never derived from or checked against the count of masterList.
 */
using System.Collections.Generic;

namespace SyraVex.Model
{
    public class MasterData
    {
        int m_total;
        List<MasterObject> m_masterList;

        public int total
        {
            get { return m_total; }
            set { m_total = value; }
        }

        public List<MasterObject> masterList
        {
            get { return m_masterList; }
            set { m_masterList = value; }
        }
    }

    public class MasterObject
    {
        int m_masterDataId;
        string m_masterDataValue;
        string m_masterDataType;

        public int masterDataId
        {
            get { return m_masterDataId; }
            set { m_masterDataId = value; }
        }

        public string masterDataValue
        {
            get { return m_masterDataValue; }
            set { m_masterDataValue = value; }
        }

        public string masterDataType
        {
            get { return m_masterDataType; }
            set { m_masterDataType = value; }
        }
    }
}

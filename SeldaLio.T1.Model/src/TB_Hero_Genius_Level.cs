/*
 * Holds a serializable row linking an HGLId key to nullable HGId, HGLLevel and Version values;
 * each property only reads or writes its field, so a zero, negative or null level is accepted.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Hero_Genius_Level
    {
        int hglId;
        int? hgId;
        int? hglLevel;
        int? version;

        public int HGLId
        {
            get { return hglId; }
            set { hglId = value; }
        }
        public int? HGId
        {
            get { return hgId; }
            set { hgId = value; }
        }
        public int? HGLLevel
        {
            get { return hglLevel; }
            set { hglLevel = value; }
        }
        public int? Version
        {
            get { return version; }
            set { version = value; }
        }
    }
}

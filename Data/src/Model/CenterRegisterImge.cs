/*
 * Holds one image record for a register entry, tying ImgeContent to a RegisterId and a
 * BarcodeGroupId. The constructor starts the ids at -1 and the content at empty, so a new instance
 * has no null field.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     心电图
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterRegisterImge
    {
        #region Default Constructor

        public CenterRegisterImge()
        {
            Id = -1;
            ImgeContent = "";
            RegisterId = -1;
            BarcodeGroupId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string ImgeContent { get; set; }

        public long RegisterId { get; set; }

        public long BarcodeGroupId { get; set; }

        #endregion
    }
}

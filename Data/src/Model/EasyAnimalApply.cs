/*
 * One application record for a pet: the hospital, centre and dealer ids, the pet's type, breed and
 * neuter flag, medication and stone history, and the owner's contact details. The class only
 * stores values, and its constructor does nothing but set placeholders.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     宠物科学绑定申请单表
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class EasyAnimalApply
    {
        #region Default Constructor

        /// <summary>
        /// Numbers start at -1 and strings at empty. MediStop and StoneDiseaseTime are not set
        /// here, so they stay DateTime.MinValue until assigned.
        /// </summary>
        public EasyAnimalApply()
        {
            Id = -1;
            HspId = -1;
            CenterHspId = -1;
            DealersId = -1;
            AgeDisplay = "";
            PetType = -1;
            BreedType = -1;
            // -1 lies outside the 0 and 1 that the FlagNeuter comment allows, so a new record
            // states neither until the flag is set.
            FlagNeuter = -1;
            FlagMediHistory = -1;
            MediHistory = "";
            FlagStone = -1;
            StoneSize = "";
            StoneNumber = "";
            StonePosition = "";
            StoneDiseaseIngredient = "";
            FlagStoneHistory = -1;
            Email = "";
            Phone = "";
            PetOwnerName = "";
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }
        // 医院
        public int HspId { get; set; }
        // 育种中心
        public int CenterHspId { get; set; }
        // 送检医生
        public long DealersId { get; set; }
        // 显示年龄
        public string AgeDisplay { get; set; }
        // 宠物类
        public short PetType { get; set; }
        // 品种id
        public long BreedType { get; set; }
        // 是否绝育 0.否 1.是
        public short FlagNeuter { get; set; }
        // 是否用药史
        public short FlagMediHistory { get; set; }
        // 用药史
        public string MediHistory { get; set; }
        // 停药时间
        public DateTime MediStop { get; set; }
        // 是否结石
        public short FlagStone { get; set; }
        // 结石大小
        public string StoneSize { get; set; }
        // 结石数量
        public string StoneNumber { get; set; }
        // 结石位置
        public string StonePosition { get; set; }
        // 是否有结石病史
        public short FlagStoneHistory { get; set; }
        // 结石出现时间
        public DateTime StoneDiseaseTime { get; set; }
        // 结石成分
        public string StoneDiseaseIngredient { get; set; }
        // E-mail联系方式
        public string Email { get; set; }
        // 联系电话
        public string Phone { get; set; }
        // 宠主名
        public string PetOwnerName { get; set; }

        #endregion
    }
}

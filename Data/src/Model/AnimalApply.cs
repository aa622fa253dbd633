namespace Data.Model
{
    using System;

    /// <summary>
    ///病人信息-报告结果
    /// </summary>
    public class AnimalApply
    {
        public AnimalApply()
        {
            this.Id = -1;
            this.AgeDisplay = "";
            this.PetType = -1;
            this.BreedType = -1;
            this.FlagNeuter = -1;
            this.FlagMediHistory = -1;
            this.MediHistory = "";
            this.FlagStone = -1;
            this.StoneSize = "";
            this.StoneNumber = "";
            this.StonePosition = "";
            this.StoneDiseaseIngredient = "";
            this.FlagStoneHistory = -1;
            this.Email = "";
            this.Phone = "";
            this.PetOwnerName = "";
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///宠物年龄的显示
        /// </summary>
        public string AgeDisplay { get; set; }

        /// <summary>
        ///宠物的种类
        /// </summary>
        public short PetType { get; set; }

        /// <summary>
        ///宠物的品种
        /// </summary>
        public long BreedType { get; set; }

        /// <summary>
        ///阉割状况
        /// </summary>
        public short FlagNeuter { get; set; }

        /// <summary>
        ///病史标志
        /// </summary>
        public short FlagMediHistory { get; set; }

        /// <summary>
        ///病史描述
        /// </summary>
        public string MediHistory { get; set; }

        /// <summary>
        ///停药时间
        /// </summary>
        public System.DateTime MediStop { get; set; }

        /// <summary>
        ///结石标识
        /// </summary>
        public short FlagStone { get; set; }

        /// <summary>
        ///结石大小
        /// </summary>
        public string StoneSize { get; set; }

        /// <summary>
        ///结石数量
        /// </summary>
        public string StoneNumber { get; set; }

        /// <summary>
        ///结石位置
        /// </summary>
        public string StonePosition { get; set; }

        /// <summary>
        ///结石病史
        /// </summary>
        public short FlagStoneHistory { get; set; }

        /// <summary>
        ///病史时间
        /// </summary>
        public System.DateTime StoneDiseaseTime { get; set; }

        /// <summary>
        ///结石的成分
        /// </summary>
        public string StoneDiseaseIngredient { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string PetOwnerName { get; set; }
    }
}

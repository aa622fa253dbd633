namespace Data.Model
{
    /// <summary>
    /// 病理申请表
    /// </summary>
    public class PathologyApply
    {
        public PathologyApply()
        {
            Id = -1;
            PathologyType = -1;
            Count = -1;
            Size = "";
            Lesions = -1;
            LesionsDetail = "";
            Number = "";
            NumberInfo = "";
            Color = "";
            ColorInfo = "";
            Texture = "";
            TextureInfo = "";
            Gros = "";
            GrosInfo = "";
            Growt = "";
            GrowtInfo = "";
            LegendId = -1;
            LegendData = "";
            Fomart = "";
            FomartInfo = "";
            Speed = "";
            SpeedInfo = "";
            Sdescription = "";
            DiseaseTime = "";
            Symptoms = "";
            Medication = "";
            Diagnosis = "";
        }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 标本类型：1肉眼 2外检 3细胞学检查
        /// </summary>
        public short PathologyType { get; set; }

        /// <summary>
        /// 送检标本数量
        /// </summary>
        public short Count { get; set; }

        /// <summary>
        /// 送检尺寸标本
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// 病变情况：1完整 2剖开 3已大部取走 4已完全取走
        /// </summary>
        public short Lesions { get; set; }

        /// <summary>
        /// 病变情况详情
        /// </summary>
        public string LesionsDetail { get; set; }

        /// <summary>
        /// 数目：1单个 2（累及）多个 3弥漫
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 数目详情
        /// </summary>
        public string NumberInfo { get; set; }

        /// <summary>
        /// 颜色：1灰白 2锈棕色 3鲜红色 4炭化色 5坏死色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 颜色详情
        /// </summary>
        public string ColorInfo { get; set; }

        /// <summary>
        /// 质地：1韧 2中等度 3软
        /// </summary>
        public string Texture { get; set; }

        /// <summary>
        /// 质地详情
        /// </summary>
        public string TextureInfo { get; set; }

        /// <summary>
        /// 大小：1直径≤2CM 2≤直径≤4CM 3直径＞4CM
        /// </summary>
        public string Gros { get; set; }

        /// <summary>
        /// 大小详情
        /// </summary>
        public string GrosInfo { get; set; }

        /// <summary>
        /// 生长方式:1膨胀性(结节样) 2浸润性(弥漫性)
        /// </summary>
        public string Growt { get; set; }

        /// <summary>
        /// 生长方式详情
        /// </summary>
        public string GrowtInfo { get; set; }

        /// <summary>
        /// 病灶图例ID
        /// </summary>
        public short LegendId { get; set; }

        /// <summary>
        /// 病灶解剖信息
        /// </summary>
        public string LegendData { get; set; }

        /// <summary>
        /// 送检方式:1固定 2新鲜
        /// </summary>
        public string Fomart { get; set; }

        /// <summary>
        /// 送检方式详情
        /// </summary>
        public string FomartInfo { get; set; }

        /// <summary>
        /// 固定速度:1速度慢（组织脱水慢）2速度快（组织脱水快）
        /// </summary>
        public string Speed { get; set; }

        /// <summary>
        /// 固定速度详情
        /// </summary>
        public string SpeedInfo { get; set; }

        /// <summary>
        /// 病史
        /// </summary>
        public string DiseaseTime { get; set; }

        /// <summary>
        /// 送检说明
        /// </summary>
        public string Sdescription { get; set; }

        /// <summary>
        /// 临床症状
        /// </summary>
        public string Symptoms { get; set; }

        /// <summary>
        /// 药物史
        /// </summary>
        public string Medication { get; set; }

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string Diagnosis { get; set; }
    }
}

using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class RequestSubmitPathologyOrder
    {
        /// <summary>
        /// hsp_id	是	int	申请医院ID
        /// </summary>
        public int ApplyHspId { get; set; }
        /// <summary>
        /// center_hsp_id	是	int	检验中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }
        /// <summary>
        /// open_time	是	string	开单时间
        /// </summary>
        public string OpenTime { get; set; }
        /// <summary>
        /// open_name	是	string	开单人姓名
        /// </summary>
        public string OpenName { get; set; }
        /// <summary>
        /// open_doc_id	是	long	开单人医生ID
        /// </summary>
        public long OpenDocId { get; set; }
        /// <summary>
        /// open_dep_name	是	string	开单科室名称
        /// </summary>
        public string OpenDepName { get; set; }
        /// <summary>
        /// rel_lis_id	否	string	关联LIS医嘱号
        /// </summary>
        public string RelLisId { get; set; }
        /// <summary>
        /// excute_dep_id	否	int	执行科室Id
        /// </summary>
        public int ExcuteDepId { get; set; }
        /// <summary>
        /// fast	否	short	是否加急 0：否 1：是
        /// </summary>
        public short Fast { get; set; }
        /// <summary>
        /// remarks	否	string	备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// invoice_no	否	string	发票号
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// patient_name	是	string	病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// sex	是	short	病人性别 见：性别字典
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// id_card	否	string	身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// id_hsp_out	否	string	门诊号/病历号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// patient_type	否	short	病人类型 见：病人类型字典
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// bed_no	否	string	床号/档案号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// patient_phone	是	string	联系方式
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// card_type	否	short	证件类型 见：证件类型字典
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// birth_date	否	string	病人出生年月日 如：1990-01-01
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// age_num	否	short	年龄
        /// </summary>
        public short AgeNum { get; set; }
        /// <summary>
        /// year	否	short	年龄-岁
        /// </summary>
        public short Year { get; set; }
        /// <summary>
        /// month	否	short	年龄-月
        /// </summary>
        public short Month { get; set; }
        /// <summary>
        /// day	否	short	年龄-天
        /// </summary>
        public short Day { get; set; }
        /// <summary>
        /// age_unit	否	string	年龄单位 如：岁 可为空
        /// </summary>
        public string AgeUnit { get; set; }
        /// <summary>
        /// patient_id	是	string	病人Id
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// patient_id_card	否	string	病人身份证号码
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// diagnosis	否	string	临床诊断
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// address	否	string	病人住址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// breed_type_id	否	long	物种类型 参照病理字典 BreedType
        /// </summary>
        public long BreedTypeId { get; set; }
        /// <summary>
        /// flag_medi_history	否	short	是否服药 0：否 1：是 病理
        /// </summary>
        public short FlagMediHistory { get; set; }
        /// <summary>
        ///  medi_history	否	string	服药情况 病理
        /// </summary>
        public string MediHistory { get; set; }
        /// <summary>
        /// medi_stop	否	string	停药时间 病理
        /// </summary>
        public string MediStop { get; set; }
        /// <summary>
        /// flag_neuter	否	short	是否绝育 0：否 1：是 病理
        /// </summary>
        public short FlagNeuter { get; set; }
        /// <summary>
        /// pet_type	否	short	宠物类型 1：农畜 2：宠物 3：其他 病理
        /// </summary>
        public short PetType { get; set; }
        /// <summary>
        /// flag_stone	否	short	是否尿石 0：否 1：是 病理
        /// </summary>
        public short FlagStone { get; set; }
        /// <summary>
        /// stone_size	否	string	结石大小 病理
        /// </summary>
        public string StoneSize { get; set; }
        /// <summary>
        /// stone_number	否	string	结石数量 病理
        /// </summary>
        public string StoneNumber { get; set; }
        /// <summary>
        /// stone_position	否	string	结石部位 病理
        /// </summary>
        public string StonePosition { get; set; }
        /// <summary>
        /// flag_stone_history	否	short	是否治疗史 0：否 1：是 病理
        /// </summary>
        public short FlagStoneHistory { get; set; }
        /// <summary>
        /// stone_disease_ingredient	否	string	结石成分 病理
        /// </summary>
        public string StoneDiseaseIngredient { get; set; }
        /// <summary>
        /// stone_disease_time	否	string	发病时间 病理
        /// </summary>
        public string StoneDiseaseTime { get; set; }
        /// <summary>
        /// confirm_name	否	string	病理确认人 病理
        /// </summary>
        public string ConfirmName { get; set; }
        /// <summary>
        /// confirm_dept_id	否	int	病理确认科室 病理
        /// </summary>
        public int ConfirmDeptId { get; set; }
        /// <summary>
        /// collect_time	否	string	采样时间
        /// </summary>
        public string CollectTime { get; set; }
        /// <summary>
        /// collect_doc_id	否	int	采样医生ID
        /// </summary>
        public int CollectDocId { get; set; }
        /// <summary>
        /// collect_doc	否	string	采样医生
        /// </summary>
        public string CollectDoc { get; set; }
        /// <summary>
        /// order_detail	是		开单项目集合
        /// </summary>
        public IList<OrderFee> OrderDetail { get; set; }
        /// <summary>
        /// color_info	否	string	颜色信息 病理
        /// </summary>
        public string ColorInfo { get; set; }
        /// <summary>
        /// count	否	short	肿块数量 病理
        /// </summary>
        public short Count { get; set; }
        /// <summary>
        /// gros_info	否	string	大体观察 病理
        /// </summary>
        public string GrosInfo { get; set; }
        /// <summary>
        /// growt_info	否	string	生长部位 病理
        /// </summary>
        public string GrowtInfo { get; set; }
        /// <summary>
        /// legend_data	否	string	图例 病理
        /// </summary>
        public string LegendData { get; set; }
        /// <summary>
        /// lesions	否	short	病灶数量 病理
        /// </summary>
        public short Lesions { get; set; }
        /// <summary>
        /// lesions_detail	否	string	病灶部位 病理
        /// </summary>
        public string LesionsDetail { get; set; }
        /// <summary>
        /// number_info	否	string	数目、大小 病理
        /// </summary>
        public string NumberInfo { get; set; }
        /// <summary>
        /// pathology_type	否	short	病例类型 1：浸液组织病理 2：浸液细胞学病理 3：涂片细胞学病理 4：穿刺细胞学病理 5：印片细胞学病理 6：组织学病理 7：病理影像 病理
        /// </summary>
        public short PathologyType { get; set; }
        /// <summary>
        /// size	否	string	体积 病理
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// texture_info	否	string	质地 病理
        /// </summary>
        public string TextureInfo { get; set; }
        /// <summary>
        /// speed_info	否	string	生长速度 病理
        /// </summary>
        public string SpeedInfo { get; set; }
        /// <summary>
        /// cell_info	否	string	细胞学所见 病理
        /// </summary>
        public string CellInfo { get; set; }
        /// <summary>
        /// reproductive_info	否	string	生殖系统疾病 病理
        /// </summary>
        public string ReproductiveInfo { get; set; }
        /// <summary>
        /// lymph_info	否	string	淋巴系统疾病 病理
        /// </summary>
        public string LymphInfo { get; set; }
        /// <summary>
        /// digestive_info	否	string	消化系统疾病 病理
        /// </summary>
        public string DigestiveInfo { get; set; }
        /// <summary>
        /// urinary_info	否	string	泌尿系统疾病 病理
        /// </summary>
        public string UrinaryInfo { get; set; }
        /// <summary>
        /// bones_info	否	string	骨骼系统疾病 病理
        /// </summary>
        public string BonesInfo { get; set; }
        /// <summary>
        /// nervous_info	否	string	神经系统疾病 病理
        /// </summary>
        public string NervousInfo { get; set; }
        /// <summary>
        /// respiratory_info	否	string	呼吸系统疾病 病理
        /// </summary>
        public string RespiratoryInfo { get; set; }
        /// <summary>
        /// skin_info	否	string	皮肤系统疾病 病理
        /// </summary>
        public string SkinInfo { get; set; }
        /// <summary>
        /// other_info	否	string	其他系统疾病 病理
        /// </summary>
        public string OtherInfo { get; set; }
        /// <summary>
        /// sdescription	否	string	宠主描述 病理
        /// </summary>
        public string Sdescription { get; set; }
        /// <summary>
        /// disease_time	否	string	发病时间 病理
        /// </summary>
        public string DiseaseTime { get; set; }
        /// <summary>
        /// symptoms	否	string	症状 病理
        /// </summary>
        public string Symptoms { get; set; }
        /// <summary>
        /// medication	否	string	用药情况 病理
        /// </summary>
        public string Medication { get; set; }
        /// <summary>
        /// sdiagnosis	否	string	基础疾病 病理
        /// </summary>
        public string SDiagnosis { get; set; }
        /// <summary>
        ///  flag_accurate_diagnosis	否	short	是否基础疾病（前）病理
        /// </summary>
        public short FlagAccurateDiagnosis { get; set; }
        /// <summary>
        /// accurate_diagnosis_detail	否	string	基础疾病 病理
        /// </summary>
        public string AccurateDiagnosisDetail { get; set; }
        /// <summary>
        /// email	否	string	联系邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// phone	否	string	联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// pet_owner_name	否	string	宠主姓名
        /// </summary>
        public string PetOwnerName { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<string> FileList { get; set; }

    }
}

namespace Data.Common
{
    // Constant holders of the absent BLL layer, used by ReportBarcodeDAO (DacHelper). Values from the comments beside their uses.

    /// <summary>确认类操作的返回值</summary>
    public static class InfConfirmTypeBll
    {
        /// <summary>成功(默认值); 失败为负数 (cf. ReportItemResultLogDAO: Info.Equals((short)1))</summary>
        public const short Value_ConfirmType_Def = 1;
    }

    /// <summary>申请表(ReportBarcode)状态</summary>
    public static class ReportBarcodeInterfaceBll
    {
        // "状态必须为0,1,5" (Commit, Confirming, Reset), "状态必须为1,2,5" (Send, Confirming, Reset)
        public const short Status_Value_Commit = 0;
        public const short Status_Value_Confirming = 1;
        public const short Status_Value_Send = 2;
        public const short Status_Value_Reset = 5;

        /// <summary>危急值标识类型</summary>
        public enum Type_TemplateDanger
        {
            // chosen: Warn/Danger after ItemBoundType (2-警戒值 3-危急值), Num after ReportDanger.Type (0结果危急值)
            Num = 0,
            Warn = 2,
            Danger = 3
        }
    }

    /// <summary>申请组(InspApplyGroup)状态</summary>
    public static class InspApplyGroupBll
    {
        // chosen: 6 = 已签收 (InspBarcodeDAO sets 6 on sign), the others follow it
        public const short Value_GroupStatus_Abandon = 6;
        public const short Value_GroupStatus_Inspect = 7;
        public const short Value_GroupStatus_Machine = 8;
        public const short Value_GroupStatus_Reset = 9;
    }

    /// <summary>流水线状态</summary>
    public static class InfAppSetupBll
    {
        // "重置流水线状态": PipeliningStatus 0 where 1 (cf. ReportItemResultLogDAO)
        public const short Value_PipeliningStatus_Def = 0;
        public const short Value_CheckPipeliningStatus_Finish = 1;
    }

    /// <summary>仪器</summary>
    public static class InfMachineBll
    {
        /// <summary>未指定仪器</summary>
        public const int Value_MachineId_Def = -1;
    }

    /// <summary>医院仪器关系: 打印标志 (0打印内部，1打印外部; -1 不限)</summary>
    public static class InfHospitalMachineRelBll
    {
        public const short Value_PrintFlag_Def = -1;
        public const short Value_HelpPrintFlag_Def = -1;
        public const short Value_PrintFlag_External = 1;
    }

    /// <summary>项目打印设置</summary>
    public static class InfItemPrintSetupBll
    {
        /// <summary>手机标志: -1 不限</summary>
        public const short Value_FlagPhone_Def = -1;
    }
}

namespace Data.Common
{
    // Enums and value groups the DAOs and BasCommon use; values from the code beside their uses, "chosen" marks a choice.

    /// <summary>事务更新结果: 1进行中/成功, 负数为失败位置</summary>
    public enum UpdateStatus
    {
        OPERATING = 1,
        OUTRAGEOUS_EXCEPTION = -1,
        SYSTEM_EXCEPTION = -2,
        ROW_NOT_EXISTS = -3,
        LOCK_ROW_NOT_ENOUGH = -4
    }

    /// <summary>处理层: Pass = 影响1行, DAO.. = 失败位置(负数)</summary>
    public enum ProcessLayer
    {
        Pass = 1,
        DAO = -1,
        DAO2 = -2,
        DAO3 = -3,
        DAO4 = -4,
        DAO5 = -5,
        DAO6 = -6,
        DAO7 = -7,
        DAO8 = -8,
        DAO9 = -9
    }

    /// <summary>结果标识 (flag 初值 1)</summary>
    public enum ResultFlag
    {
        Success = 1
    }

    /// <summary>InfBasRel.Type: 0医院 1科室 (ToolController GetHspId/GetDepId) 2人员 (GdsService; 4 = 供应商); feeItemId chosen</summary>
    public enum infBasRelType
    {
        dept = 1,
        user = 2,
        hsp = 0,
        feeItemId = 5
    }

    /// <summary>流水号类别(BasNumber); inspCollectLog = 155 as in CenterRegisterService, the others chosen</summary>
    public enum ISerialNumber
    {
        inspCollectLog = 155,
        inspDeliverLog = 156,
        logOper = 234,
        inflog = 235,
        logSystem = 236,
        basAction = 237
    }

    /// <summary>状态: 1正常</summary>
    public enum IState
    {
        normal = 1
    }

    /// <summary>
    /// 枚举类型集合
    /// </summary>
    public static class EnumType
    {
        /// <summary>药敏方法 (chosen): 0 KB 1 MIC 2 其他</summary>
        public enum MethodType { methodK = 0, MethodM = 1, methodG = 2 }

        /// <summary>药敏判读类型 (GetBreakpointInfo passes 0 and 1 for the other bounds)</summary>
        public enum medi_result { hazy = 2 }

        /// <summary>规则查找深度: RangeType 0..4 (chosen)</summary>
        public enum constantValue { RuleDeep = 4 }

        /// <summary>参考值性别: 0女 1男 2通用 (chosen)</summary>
        public enum sampleSex { bothSex = 2 }

        /// <summary>指标类型 数值型 0 字符型 1 组合型 2 数值型科研3</summary>
        public enum machineItemScopeType { scientificNumberType = 3 }

        /// <summary>转运类型: 补录 (chosen)</summary>
        public enum deliverLog_Type { product = 2 }

        /// <summary>采集类型: 补录 (chosen; 0 = 正常采集)</summary>
        public enum collectLog_Type { product = 2 }

        /// <summary>结果计算类型: 0数值 1文字 (GetBoundType)</summary>
        public enum resultCalcType { numberType = 0, charType = 1 }

        /// <summary>菌规则范围: 菌-菌类-菌系统-菌类型-菌组 (chosen after the comment order)</summary>
        public enum rangeType { gType = 0, classType = 1, systermType = 2, germtType = 3, none = 4 }

        /// <summary>InfDictRel.Type: 科室、项目、样本 (chosen)</summary>
        public enum dictRelType { inspSample = 3 }

        /// <summary>管理员工作组Id (chosen)</summary>
        public enum Manager { manage = 1 }
    }

    /// <summary>
    /// 字符串/数值默认值
    /// </summary>
    public static class StringUtil
    {
        /// <summary>默认整数(0)</summary>
        public const int DefaultInt = 0;
    }
}

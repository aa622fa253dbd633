namespace Interface.Service
{
    /// <summary>危急值处理状态（chosen：0 待处理 1 已处理）</summary>
    public enum DangerStatus : short { Preconsultation = 0, Venerate = 1 }
    /// <summary>InfDictRel 类型 2 项目（同 BasConst.Item）</summary>
    public enum IDIR : short { ItemDict = 2 }
    /// <summary>InfComplexRel 类型（chosen）</summary>
    public enum IDC : short { FeeSample = 1 }
    /// <summary>电话通知标志（chosen）</summary>
    public enum Predicting : short { Yes = 1 }
    /// <summary>多级报告发送标志/类型（chosen）</summary>
    public enum Multistage : short { Smear = 1 }
    public enum MultistageStatus : short { Affirm = 1 }
}

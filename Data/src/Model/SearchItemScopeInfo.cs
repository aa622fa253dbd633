/*
 * Types for item scopes: a scope record, a row that adds sex and age bounds, a bound result built
 * only through its constructor, and two list wrappers. It also holds the Expression row and a
 * bound description row. None of these types has logic beyond a constructor.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    public class SearchItemScopeInfo
    {
        /// <summary>
        /// Only Id, MachineId and ItemId start at -1. DepId starts null here, whereas MachineScope
        /// starts it as an empty string, so the two differ when DepId is never set.
        /// </summary>
        public SearchItemScopeInfo() {
            this.Id = -1;
            this.MachineId = -1;
            this.ItemId = -1;
        }

        public Int64 Id { get; set; }
        public Int64 MachineId { get; set; }
        public Int64 ItemId { get; set; }
        public Int32 SampleId { get; set; }
        public Int32 SampleFomartId { get; set; }
        public Int16 Status { get; set; }
        public String Bound { get; set; }
        public Int16 BoundType { get; set; }
        public Int32 AgeId { get; set; }
        public Int16 DangerFlag { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// 切记传的时候只传选中科室整体范围特有的科室DepId为null
        /// </summary>
        public String DepId { get; set; }
    }

    /// <summary>
    /// Row combining department, machine, sample, format, item and bound with sex, age unit and age
    /// bounds, accuracy and PetType. The age fields are Int16 here but Int32 in MachineScopeInfo.
    /// </summary>
    public class SearchMachineScopeAge
    {
        public String DepId { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 SampleId { get; set; }
        public Int32 SampleFomartId { get; set; }
        public Int32 ItemId { get; set; }
        public String Bound { get; set; }
        public Int16 BoundType { get; set; }
        public Int16 Sex { get; set; }
        public Int16 AgeUnit { get; set; }
        public Int16 AgeUpbound { get; set; }
        public Int16 AgeLowbound { get; set; }
        public Int16 DangerFlag { get; set; }
        public String Description { get; set; }
        public Int16 Accuracy { get; set; }
        public Int16 PetType { get; set; }
    }

    public class SearchMachineScopeAgeSimple
    {
        /// <summary>
        /// The only constructor requires all five values, so the type has no parameterless form.
        /// For example, the arguments "1-5", 0, "", 1 and "" give Bound "1-5", DangerFlag 0 and
        /// BoundType 1.
        /// </summary>
        public SearchMachineScopeAgeSimple(String Bound, short DangerFlag, String Description, short BoundType, String BoundDescription) {
            this.Bound = Bound;
            this.DangerFlag = DangerFlag;
            this.Description = Description;
            this.BoundType = BoundType;
            this.BoundDescription = BoundDescription;
        }

        public String Bound { get; set; }
        public Int16 DangerFlag { get; set; }
        public String Description { get; set; }
        public Int16 BoundType { get; set; }
        public String BoundDescription { get; set; }
    }

    //批量添加参考范围
    public class ScopeData
    {
        /// <summary>
        /// ItemScopeData starts null. Each element is a MachineScope, so its DepId starts as an
        /// empty string unless set.
        /// </summary>
        public List<MachineScope> ItemScopeData { get; set; }
    }


    //参考范围表达式验证
    public class ExpressionValiDate
    {
        /// <summary>
        /// The list starts null until assigned.
        /// </summary>
        public List<Expression> Expression { get; set; }
    }


    /// <summary>
    /// A row with lowercase property names. Here boundType is a string, though BoundType is Int16
    /// in the scope classes, and machineId is Int32 while itemId is Int64.
    /// </summary>
    public class Expression
    {
        public String index { get; set; }

        public Int32 machineId { get; set; }
        public Int64 itemId { get; set; }
        public String bound { get; set; }
        public String boundType { get; set; }
        public String flag { get; set; }
        public String DepId { get; set; }
    }


    //参考范围边界说明信息
    public class MachineScopeBound
    {
        /// <summary>
        /// BoundType and DangerFlag are Int32 here, wider than the Int16 parameters of
        /// SearchMachineScopeAgeSimple, so passing them to that constructor needs explicit casts.
        /// </summary>
        public String Bound { get; set; }
        public Int32 BoundType { get; set; }
        public String BoundDescription { get; set; }
        public Int32 DangerFlag { get; set; }
        public String Description { get; set; }
    }
}

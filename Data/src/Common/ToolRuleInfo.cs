/*
 * Turns a stored JSON list of rules into one display string, and defines the small carrier types
 * involved. Each RuleInfoDTO holds a short type code and a name. GetRuleTypeInfo deserializes the
 * JSON into a list of these with Json.NET, maps each code to a prefixed label and joins the labels
 * with commas. UpdateItemIdLevelType only carries an item id with a level code.
 */
using IBatisNet.DataMapper.Configuration.Serializers;
using IBatisNet.DataMapper.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace Data.Common
{
    /// <summary>
    /// 规则信息
    /// </summary>
    public class RuleInfoDTO
    {
        public RuleInfoDTO(short Type, string Name) {
            this.Type = Type;
            this.Name = Name;
        }

        /// <summary>
        /// 1警告在，0 拒绝在，3失控在，2 特殊
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }

    public class ToolRuleInfo
    {
        /// <summary>
        /// 获取界面显示规则信息
        /// </summary>
        /// <param name="RuleInfo"></param>
        public static string GetRuleTypeInfo(string RuleInfo)
        {
            // Only the exact empty string yields "在控"; any other text is parsed as a JSON array of
            // RuleInfoDTO.
            if (RuleInfo == "")
                return "在控";
            else
            {
                IList<RuleInfoDTO> ListRule = JsonConvert.DeserializeObject<IList<RuleInfoDTO>>(RuleInfo);
                string RuleInfostr = "";
                for (int i =0;i <ListRule.Count;i ++)
                {
                    RuleInfoDTO item = ListRule[i];
                    string RuleInfoItem = "";
                    switch (item.Type)
                    {
                        case 0:
                            RuleInfoItem = "拒绝在" + item.Name;
                            break;
                        case 1:
                            RuleInfoItem = "警告在" + item.Name;
                            break;
                        case 3:
                            RuleInfoItem = "失控在" + item.Name;
                            break;
                        // Type 2 shows the name alone, with no prefix.
                        case 2:
                            RuleInfoItem = item.Name;
                            break;
                        // Any other code leaves this item's text empty.
                        default:
                            break;
                    }
                    // Each new label is put in front, so output runs in reverse order:
                    // [{Type:0,Name:"A"},{Type:1,Name:"B"}] gives "警告在B,拒绝在A".
                    if (RuleInfostr == "")
                        RuleInfostr = RuleInfoItem;
                    else
                        RuleInfostr = RuleInfoItem + "," + RuleInfostr;
                }
                return RuleInfostr;
            }

        }
    }


    /// <summary>
    /// Pairs an item id with a short level code and holds no logic of its own.
    /// </summary>
    public class UpdateItemIdLevelType
    {
        public UpdateItemIdLevelType(int ItemId,short LevelType) {
            this.ItemId = ItemId;
            this.LevelType = LevelType;
        }

        public int ItemId { get; set; }

        public short LevelType { get; set; }
    }
}

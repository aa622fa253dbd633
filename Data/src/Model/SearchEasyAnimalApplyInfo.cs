/*
 * Shapes one search result row. Unlike the other request rows, its Id is a string and the age
 * comes as a single AgeDisplay text. With no constructor, every string starts null.
 */
using System;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    public class SearchEasyAnimalApplyInfo
    {
        public string Id { get; set; }
        public short Sex { get; set; }
        public DateTime CreateTime { get; set; }
        public string ApplyHspName { get; set; }
        public string ApplyDoc { get; set; }
        public string AgeDisplay { get; set; }
        public string PatientName { get; set; }
        public string Barcode { get; set; }

    }
}

/*
 * An Id and SerialNumber pair; SerialNumber stays null until set.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// PBoxBarcodeRules实体类
    /// </summary>
    public class PBoxBarcodeRules
    {  

        public  Int64  Id { get; set; }
        public  String  SerialNumber { get; set; }
    }
}

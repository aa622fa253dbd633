/*
 * Supplies the sample purchase request that ExamplesOperationFilter serializes into the Swagger
 * body example; several text fields are empty strings, which still appear as keys in the
 * serialized example.
 */
namespace Interface.Example
{
    internal class RequestAddGdsBuyInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestAddGdsBuyInfoData
            {
                BuyId = 1, RelId = "R0001", AuditUser = "张三", ConfirmUser = "李四", GdsId = "G01", BuyersId = "B01", FactoryId = "F01",
                DepId = "D01", BuyersName = "检验科", GdsName = "试剂", GdsEngName = "", GdsShortName = "", TypeName = "试剂", UnitName = "盒",
                SizeName = "100T", FactoryName = "厂家", Price = 100, Approval = "", BatchNumber = "B20200101", ValidityDay = "2021-01-01",
                FactoryBarcode = "", Number = 1, Note = ""
            };
        }
    }
}

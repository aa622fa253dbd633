/*
 * Carries HspId, PurposeId, a string SerialNumber and an int Number, all with default values.
 */
namespace Data.Model {
    public class PBasMachineBarcodeRules {

      public int HspId { get; set; }

      public int PurposeId { get; set; }

      public string SerialNumber { get; set; }

      public int Number { get; set; }

    }
}

/*
 * Reduced template holder whose constructor presets Id and Level to -1; Name stays null.
 */
namespace Data.Model
{
    public partial class SearchInspFeeTemplateByOwnM
    {
        public SearchInspFeeTemplateByOwnM()
        {
            Id = -1;
            Level = -1;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

    }
}

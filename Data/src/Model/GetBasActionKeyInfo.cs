namespace Data.Model
{
    /// <summary>
    /// Result row for a restriction lookup, with id, name, menu name and PyCode.
    /// </summary>
    public class GetBasActionKeyInfo
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string MenuName { get; set; }

        public string PyCode { get; set; }
    }
}

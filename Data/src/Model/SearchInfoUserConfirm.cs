/*
 * Plain holder for one user entry with name, two codes and an id.
 */
using System;

namespace Data.Model
{
    public class SearchInfoUserConfirm
    {
        public SearchInfoUserConfirm()
        {
            // Defaults UserId to -1 instead of 0 until set.
            UserId = -1;
        }
        public string Name { get; set; }
        public Int64 UserId { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
    }
}

/*
 * Plain holder for one user search entry with name, codes and contact.
 */
using System;

namespace Data.Model
{
    public class SearchInfoUserByDep
    {
        public SearchInfoUserByDep()
        {
            // UserId starts at -1 until a caller assigns it.
            UserId = -1;
        }
        public string Name { get; set; }
        public Int64 UserId { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public string Contact { get; set; }
    }
}

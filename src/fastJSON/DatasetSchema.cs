/*
 * Plain data holder for a named dataset schema, with its string entries kept in Info.
 */
using System.Collections.Generic;

namespace fastJSON
{
   public sealed class DatasetSchema
    {
       public List<string> Info;
        public string Name;
   }
}

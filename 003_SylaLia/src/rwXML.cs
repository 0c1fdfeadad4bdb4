/*
 * citescXML only creates an empty local DataSet, which is dropped on return.
 */
using System.Data;

namespace SylaLia
{
    public static class rwXML
    {
        public static void citescXML() 
        {
            DataSet dsXML = new DataSet();
        }
    }
}

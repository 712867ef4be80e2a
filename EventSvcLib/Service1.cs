/*
 * Echoes an integer in a formatted string, and appends a suffix to a data-contract object's text
 * when its flag is set.
 */
using System.ServiceModel;

namespace EventSvcLib
{
    public class Service1 : IService1
    {
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite.BoolValue)
            {
                composite.StringValue += "Suffix";
            }
            return composite;
        }
    }
}

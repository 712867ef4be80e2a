/*
 * Runs Service1's two operations over plain SOAP against a host process, expecting GetData to echo
 * its number and GetDataUsingDataContract to append "Suffix" only when BoolValue is true.
 */
using System.ServiceModel;
using EventSvcLib;
using Xunit;

namespace BackEnd.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Service1AnswersThroughTheHostedEndpoint()
        {
            using (new Host())
            {
                // The address is fixed, so it must be where the started host serves Service1.
                IService1 service = new ChannelFactory<IService1>(new BasicHttpBinding(), "http://localhost:8731/Service1/").CreateChannel();
                Assert.Equal("You entered: 5", service.GetData(5));
                Assert.Equal("Hello Suffix", service.GetDataUsingDataContract(new CompositeType { BoolValue = true, StringValue = "Hello " }).StringValue);
                Assert.Equal("Hello ", service.GetDataUsingDataContract(new CompositeType { BoolValue = false, StringValue = "Hello " }).StringValue);
            }
        }
    }
}

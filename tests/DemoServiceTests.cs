/*
 * Starts the service host at a fixed local address, opens a SOAP channel to it, and checks
 * Divide's quotients and typed faults. xUnit builds a new instance for each test, so each test
 * gets its own host, and Dispose closes it afterwards.
 */
using System;
using System.ServiceModel;
using Xunit;

namespace DemoService {
    // Runs the service as the program does and calls Divide over SOAP.
    public class DemoServiceTests : IDisposable {
        private const string Address = "http://localhost:8731/DemoService";
        private readonly ServiceHost _host = Program.Start(Address);
        private readonly IDemoService _client =
            new ChannelFactory<IDemoService>(new BasicHttpBinding(), Address).CreateChannel();

        public void Dispose() {
            // Closing frees the fixed port so the next test's host can open it.
            _host.Close();
        }

        [Theory]
        [InlineData(10, 3, 3)]
        [InlineData(-9, 2, -4)]
        public void DivideAnswersTheQuotient(int n1, int n2, int quotient) {
            // The case -9 / 2 expects -4, truncating toward zero rather than flooring to -5.
            Assert.Equal(quotient, _client.Divide(n1, n2));
        }

        [Fact]
        public void DivideZeroByZeroAnswersValidationFault() {
            ValidationFault fault = Assert.Throws<FaultException<ValidationFault>>(() => _client.Divide(0, 0)).Detail;
            Assert.False(fault.Result);
            Assert.Equal("Numbers cannot be zero", fault.Message);
            Assert.Equal("Invalid numbers", fault.Description);
        }

        [Fact]
        public void DivideByZeroAnswersDivideByZeroFault() {
            DivideByZeroFault fault = Assert.Throws<FaultException<DivideByZeroFault>>(() => _client.Divide(7, 0)).Detail;
            Assert.False(fault.Result);
            Assert.Equal(new DivideByZeroException().Message, fault.Message);
            Assert.Equal("Cannot divide by zero.", fault.Description);
        }

        [Fact]
        public void DivideOverflowAnswersUntypedFault() {
            // The true quotient 2147483648 does not fit in an int. Assert.Throws matches the exact
            // type, so a typed FaultException<T> fails this test.
            Assert.Throws<FaultException>(() => _client.Divide(int.MinValue, -1));
        }
    }
}

/*
 * Tests the decorator order built by the real registration, the retry helper's rules, and that the
 * transaction decorator commits only when the handler does not throw.
 */
namespace Valnorel.Api.Tests
{
    using System;
    using System.Data.SqlClient;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Transactions;

    using Autofac;
    using Valnorel.Api.Core;
    using Xunit;

    public class PipelineTests
    {
        [Fact]
        public async Task CommandAndQueryRunThroughTheirDecoratorsFromTheRegistration()
        {
            var builder = new ContainerBuilder();
            new AutofacRegistration().Register(builder);
            var container = builder.Build();

            var command = container.Resolve<ICommandHandler<NullCommand>>();
            // Retry is outermost with the transaction decorator between it and the handler, so
            // each retry attempt calls the transaction decorator again.
            Assert.IsType<RetryOnSqlDeadlockOrTimeoutCommandHandlerDecorator<NullCommand>>(command);
            Assert.IsType<TransactionCommandHandlerDecorator<NullCommand>>(Decorated(command));
            Assert.IsType<NullCommandHandler>(Decorated(Decorated(command)));
            await command.HandleAsync(new NullCommand());

            var query = container.Resolve<IQueryHandler<NullQuery, bool>>();
            Assert.IsType<RetryOnSqlDeadlockOrTimeoutQueryHandlerDecorator<NullQuery, bool>>(query);
            // Queries get the retry decorator but no transaction decorator.
            Assert.IsType<NullQueryHandler>(Decorated(query));
            Assert.False(await query.HandleAsync(new NullQuery()));
        }

        /// <summary>
        /// Rows are error number, failing calls, expected calls: two deadlocks or timeouts then
        /// success take three calls, three failures stop at three, and error 547 is not retried.
        /// </summary>
        [Theory]
        [InlineData(1205, 2, 3)]
        [InlineData(-2, 2, 3)]
        [InlineData(1205, 3, 3)]
        [InlineData(547, 1, 1)]
        public async Task RetryCallsAgainAfterADeadlockOrTimeoutUpToThreeCalls(int number, int failures, int calls)
        {
            var error = SqlError(number);
            // Calls numbered up to failures throw the same SqlException instance; later calls
            // succeed.
            var handler = new FakeHandler(call => call <= failures ? throw error : Task.CompletedTask);

            var thrown = await Record.ExceptionAsync(
                () => new RetryOnSqlDeadlockOrTimeoutCommandHandlerDecorator<NullCommand>(handler).HandleAsync(new NullCommand()));

            Assert.Equal(calls, handler.Calls);
            // The thrown exception must be the original object when every call failed, and nothing
            // when a later call succeeded.
            Assert.Same(failures == calls ? error : null, thrown);
        }

        [Theory]
        [InlineData(false, TransactionStatus.Committed)]
        [InlineData(true, TransactionStatus.Aborted)]
        public async Task TransactionCommitsOnlyWhenTheHandlerSucceeds(bool fails, TransactionStatus expected)
        {
            var status = TransactionStatus.Active;
            var handler = new FakeHandler(async call =>
            {
                // Makes the rest run after an await, so Transaction.Current must still be set
                // there.
                await Task.Yield();
                // Records the final status once the ambient transaction completes, whether
                // committed or aborted.
                Transaction.Current.TransactionCompleted += (sender, e) => status = e.Transaction.TransactionInformation.Status;
                if (fails)
                {
                    throw new InvalidOperationException();
                }
            });

            await Record.ExceptionAsync(() => new TransactionCommandHandlerDecorator<NullCommand>(handler).HandleAsync(new NullCommand()));

            Assert.Equal(expected, status);
        }

        private static object Decorated(object decorator)
        {
            // Reads the private decorated field by name, so renaming that field in any decorator
            // breaks these tests.
            return decorator.GetType().GetField("decorated", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(decorator);
        }

        // SqlException has no public constructor.
        private static SqlException SqlError(int number)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var errors = Activator.CreateInstance(typeof(SqlErrorCollection), true);
            // Argument lists must match the internal constructors' signatures exactly, or
            // Activator.CreateInstance throws MissingMethodException.
            errors.GetType().GetMethod("Add", flags).Invoke(errors, new[] { Activator.CreateInstance(typeof(SqlError), flags, null, new object[] { number, (byte)0, (byte)0, "", "", "", 0, null }, null) });
            return (SqlException)Activator.CreateInstance(typeof(SqlException), flags, null, new[] { "SQL error", errors, null, Guid.Empty }, null);
        }

        private class FakeHandler : ICommandHandler<NullCommand>
        {
            private readonly Func<int, Task> body;

            public FakeHandler(Func<int, Task> body)
            {
                this.body = body;
            }

            public int Calls { get; private set; }

            public Task HandleAsync(NullCommand command)
            {
                // Calls is incremented first, so the body sees 1 on the first call.
                return this.body(++this.Calls);
            }
        }
    }
}

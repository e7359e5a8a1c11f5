// Does the web host's part, then runs the job that the first argument names.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autofac;
using Npgsql;
using Valnorel.Api;
using Valnorel.Api.Collections;
using Valnorel.Api.Collections.Shared;
using Valnorel.Api.Core;
using Valnorel.Api.FileManagement;
using Valnorel.Api.Identity.Membership.Controllers;
using Valnorel.Api.Persistence;

var builder = new ContainerBuilder();
// Loads every Valnorel.*.dll beside the executable and runs each IAutofacRegistration class found,
// so modules register themselves; each needs a public parameterless constructor for
// Activator.CreateInstance.
foreach (var type in Directory.GetFiles(AppContext.BaseDirectory, "Valnorel.*.dll").Select(Assembly.LoadFrom)
    .SelectMany(a => a.GetTypes()).Where(t => t.IsClass && typeof(IAutofacRegistration).IsAssignableFrom(t)))
{
    ((IAutofacRegistration)Activator.CreateInstance(type)).Register(builder);
}

var container = builder.Build();
try
{
    // No arguments gives null, which falls to the default case; an absent second argument makes
    // args[1] throw IndexOutOfRangeException too, so both end in the usage message.
    switch (args.FirstOrDefault())
    {
        case "blob-name":
            Console.WriteLine(new BlobNameCreator().CreateFileName(new FileId(Guid.Parse(args[1]))));
            break;
        case "release-times":
            // VALNOREL_DB must hold a connection string for Npgsql.
            using (var context = new ValnorelDbContext(new NpgsqlConnection(Environment.GetEnvironmentVariable("VALNOREL_DB"))))
            {
                var times = await new GetCollectionWeeklyReleaseTimesDbStatement(context).ExecuteAsync(new CollectionId(Guid.Parse(args[1])));
                // Prints the hours of week separated by spaces, in the order the statement returns
                // them.
                Console.WriteLine(string.Join(" ", times.Select(t => t.HourOfWeek)));
            }

            break;
        case "null-command":
            // Resolved through the container, so the command passes through whatever decorators
            // the registration attached.
            await container.Resolve<ICommandHandler<NullCommand>>().HandleAsync(new NullCommand());
            Console.WriteLine("done");
            break;
        case "null-query":
            Console.WriteLine(await container.Resolve<IQueryHandler<NullQuery, bool>>().HandleAsync(new NullQuery()));
            break;
        case "register":
            var registration = new RegistrationData { Email = args[1], Username = args[2], Password = args[3] };
            // Parse throws ModelValidationException on any bad field, which the first catch
            // prints, so the Object properties below are set whenever this line is passed.
            registration.Parse();
            Console.WriteLine($"{registration.EmailObject.Value} {registration.UsernameObject.Value} {registration.PasswordObject.Value}");
            break;
        case "reset-request":
            var request = new PasswordResetRequestData { Email = args[1], Username = args[2] };
            request.Parse();
            // The ?. guards are needed because a blank field is accepted here and leaves its
            // object null.
            Console.WriteLine($"email: {request.EmailObject?.Value}, username: {request.UsernameObject?.Value}");
            break;
        case "reset-confirm":
            var confirmation = new PasswordResetConfirmationData { UserId = Guid.Parse(args[1]), NewPassword = args[2] };
            confirmation.Parse();
            Console.WriteLine($"{confirmation.UserIdObject.Value} {confirmation.NewPasswordObject.Value}");
            break;
        default:
            throw new IndexOutOfRangeException();
    }
}
catch (ModelValidationException e)
{
    // One line per field key, joining all its messages with spaces.
    foreach (var field in e.ModelState)
    {
        Console.WriteLine(field.Key + ": " + string.Join(" ", field.Value.Errors.Select(error => error.ErrorMessage)));
    }

    return 1;
}
catch (IndexOutOfRangeException)
{
    Console.WriteLine("Usage: see README.md");
    return 1;
}
catch (Exception e)
{
    // Any other failure, such as a malformed Guid rejected by Guid.Parse, is printed by its
    // message only.
    Console.WriteLine(e.Message);
    return 1;
}

// Exit code 0 on success; every catch returns 1.
return 0;

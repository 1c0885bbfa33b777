using Jaldara.Constants;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Jaldara.Tests
{
    /// <summary>
    /// The API stand-in on the tests' own port and data, pointed at by Constant.baseUrl.
    /// </summary>
    public sealed class ApiFixture : IDisposable
    {
        readonly Stub api;

        public ApiFixture()
        {
            var data = Path.GetTempFileName();
            // Each top-level property becomes a route, myapi/<name>. There are two services, two
            // contact records, ten gallery pictures, one about text and three users, the counts
            // the tests check.
            File.WriteAllText(data, JsonConvert.SerializeObject(new
            {
                getallservices = new[]
                {
                    new { ServiceName = "Villas", Description = "Homes", ImagePath = "v.jpg", DocumentsList = new[] { new { ImagePath = "v1.jpg" } } },
                    new { ServiceName = "Offices", Description = "Open plan offices", ImagePath = "o.jpg", DocumentsList = new[] { new { ImagePath = "o1.jpg" }, new { ImagePath = "o2.jpg" } } },
                },
                getcontactdetail = new[] { new { ContactNo = "555 0101", Email = "a@studio.example" }, new { ContactNo = "555 0102", Email = "b@studio.example" } },
                getgallary = Enumerable.Range(1, 10).Select(i => new { ImagePath = $"https://studio.example/g{i}.jpg", Remarks = $"Picture {i}" }),
                getaboutdetail = new[] { new { Description = "A studio of three" } },
                getallusers = new[] { "Ann", "Bob", "Cy" }.Select(name => new { Name = name, Designation = "Architect" }),
            }));
            var port = Ui.FreePort();
            api = new Stub("Api", $"--urls http://localhost:{port} --data {data}", "Now listening");
            // Set before any test builds an App, since ServiceViewModel reads baseUrl during its
            // constructor; xUnit creates collection fixtures before the test classes.
            Constant.baseUrl = $"http://localhost:{port}/";
        }

        public void Dispose()
        {
            api.Dispose();
        }
    }
}

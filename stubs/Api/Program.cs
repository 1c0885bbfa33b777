// Stand-in for the studio's REST API: answers GET myapi/<name> with the array stored under that
// name in a JSON data file (--data PATH, else data.json beside the program); other names get 404.
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;

app.MapGet("/myapi/{name}", (string name) =>
    data[name] is JsonArray records ? Results.Content(records.ToJsonString(), "application/json") : Results.NotFound());

app.Run();

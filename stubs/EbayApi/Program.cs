// Stand-in for eBay's Sell Finances and Sell Fulfillment REST APIs, so that the library's connectors can run on this
// machine. It serves the payouts, transactions and orders of a JSON data file (data.json beside it, or --data FILE)
// to requests that carry the data file's bearer token.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

EbayApi.EbayApiStub.Build(args).Run();

namespace EbayApi
{
    public static class EbayApiStub
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var data = JsonNode.Parse(File.ReadAllText(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
            var app = builder.Build();

            app.Use(async (context, next) =>
            {
                if (context.Request.Headers.Authorization != $"Bearer {data["token"]}")
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                await next(context);
            });

            app.MapGet("/sell/finances/v1/payout", (HttpRequest request) => Page(data, "payouts", request.Query));
            app.MapGet("/sell/finances/v1/transaction", (HttpRequest request) => Page(data, "transactions", request.Query));
            app.MapGet("/sell/fulfillment/v1/order", (HttpRequest request) => Page(data, "orders", request.Query));
            app.MapGet("/sell/fulfillment/v1/order/{orderId}", (string orderId) =>
                data["orders"].AsArray().FirstOrDefault(order => (string)order["orderId"] == orderId) is JsonNode order
                    ? Results.Json(order)
                    : Results.NotFound());

            return app;
        }

        /// <summary>The items of the list that pass every criterion of the filter, from offset, at most limit of them.</summary>
        private static IResult Page(JsonNode data, string list, IQueryCollection query)
        {
            IEnumerable<JsonNode> items = data[list].AsArray();

            // Only date ranges of the form field:[from..to] are read here, and anything else gets
            // 400, unlike eBay, which also takes value sets such as payoutStatus:{SUCCEEDED}.
            foreach (var criterion in query["filter"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var match = Regex.Match(criterion, @"^(\w+):\[(.*?)\.\.(.*)\]$");
                if (!match.Success || !TryParseDate(match.Groups[2].Value, out var from) || !TryParseDate(match.Groups[3].Value, out var to))
                {
                    return Results.BadRequest($"Can't read the filter criterion '{criterion}'.");
                }

                var field = match.Groups[1].Value;
                items = items.Where(item => item.AsObject()
                    .Where(property => string.Equals(property.Key, field, StringComparison.OrdinalIgnoreCase))
                    .Any(property => TryParseDate((string)property.Value, out var date) && date >= (from ?? date) && date <= (to ?? date)));
            }

            var kept = items.ToList();
            var limit = int.TryParse(query["limit"], out var l) ? l : 20;
            var offset = int.TryParse(query["offset"], out var o) ? o : 0;

            return Results.Json(new Dictionary<string, object>
            {
                [list] = kept.Skip(offset).Take(limit),
                ["total"] = kept.Count,
                ["limit"] = limit,
                ["offset"] = offset
            });
        }

        /// <summary>An empty text is an open end of the range (null); else the text must be a date.</summary>
        private static bool TryParseDate(string text, out DateTimeOffset? date)
        {
            date = null;
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            var parsed = DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var value);
            date = value;
            return parsed;
        }
    }
}

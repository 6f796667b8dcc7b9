// Stand-in for the match server, not the server itself: the messages it plays, read from a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// A scenario file: { "login": "elrt_成功", "messages": [ { "delay": seconds after the previous
/// message, "id": protocol id, "class": message class in src/, "fields": { field: value } } ] }.
/// Fields left out keep the class's defaults; nested elements and lists are JSON objects and
/// arrays. Each message is packed with its class when the file is read.
/// </summary>
public class Scenario
{
    public e_LoginAck_ResultType Login = e_LoginAck_ResultType.elrt_成功;
    public List<ScenarioMessage> Messages = new List<ScenarioMessage>();

    public static Scenario Load(string path)
    {
        JObject json = JObject.Parse(File.ReadAllText(path));
        JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            MissingMemberHandling = MissingMemberHandling.Error,
        });

        Scenario scenario = new Scenario();
        if (json["login"] != null)
        {
            scenario.Login = json["login"].ToObject<e_LoginAck_ResultType>();
        }
        foreach (JObject item in json["messages"] ?? new JArray())
        {
            ScenarioMessage message = new ScenarioMessage();
            message.ProtoID = (int)item["id"];
            message.ClassName = (string)item["class"];
            message.Delay = (double?)item["delay"] ?? 0;
            Type type = typeof(S1ProtoBase).Assembly.GetType(message.ClassName, true);
            JToken fields = item["fields"] ?? new JObject();
            S1ProtoBase msg = (S1ProtoBase)fields.ToObject(type, serializer);
            message.Frame = Network.Frame(message.ProtoID, msg);
            scenario.Messages.Add(message);
        }
        return scenario;
    }
}

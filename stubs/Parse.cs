// Stands in for the Parse REST client (ParseClass, ParseInstance, ParseInstanceCollection):
// an in-memory Parse server, kept in the JSON file named by PARSE_DATA_FILE when that is set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine;

// What every request has: it is done on a later frame than the one that made it.
public abstract class ParseRequest {
	int frame;
	public string error;
	public int code;

	public bool isDone {
		get { return Time.frameCount > frame; }
	}

	protected void Begin() {
		frame = Time.frameCount;
		error = null;
		code = 0;
	}

	protected void Fail(int errorCode, string message) {
		code = errorCode;
		error = message;
	}
}

public class ParseClass {
	public static readonly ParseClass users = new ParseClass("/users");

	string name;

	// "/classes/NAME", or "/users" for the class "_User".
	public ParseClass(string path) {
		name = path == "/users" ? "_User" : path.Substring(path.LastIndexOf('/') + 1);
	}

	public ParseInstance New() {
		return new ParseInstance(name);
	}

	public ParseInstance Get(string objectId) {
		ParseInstance result = new ParseInstance(name);
		result.Load(ParseStore.Find(name, objectId));
		return result;
	}

	// query is "key=value": the records whose field, as a string, equals value.
	public ParseInstanceCollection List(string query) {
		return new ParseInstanceCollection(name, query);
	}

	public static ParseInstance Authenticate(string username, string password) {
		ParseInstance result = new ParseInstance("_User");
		Dictionary<string, object> found = null;
		foreach (Dictionary<string, object> record in ParseStore.Records("_User")) {
			if (ParseStore.Text(record, "username") == username && ParseStore.Text(record, "password") == password) {
				found = record;
				break;
			}
		}
		// The result carries no sessionToken, whereas a Parse login answer includes one for later
		// requests.
		result.Load(found);
		if (found == null) {
			result.error = "invalid login parameters";
		}
		return result;
	}
}

public class ParseInstance : ParseRequest {
	string className;
	Dictionary<string, object> fields = new Dictionary<string, object>();
	HashSet<string> changed = new HashSet<string>();

	internal ParseInstance(string className) {
		this.className = className;
		Begin();
	}

	internal void Load(Dictionary<string, object> record) {
		Begin();
		if (record == null) {
			Fail(101, "object not found");
			return;
		}
		fields = new Dictionary<string, object>(record);
		changed.Clear();
	}

	public void Set(string key, object value) {
		fields[key] = value;
		changed.Add(key);
	}

	// A missing field gives default(T); a stored value is converted to T.
	public T Get<T>(string key) {
		object value;
		if (!fields.TryGetValue(key, out value) || value == null) {
			return default(T);
		}
		if (value is T) {
			return (T)value;
		}
		return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
	}

	// Stores the record under a new objectId.
	public void Create() {
		Begin();
		if (className == "_User") {
			string username = Get<string>("username");
			foreach (Dictionary<string, object> record in ParseStore.Records("_User")) {
				if (ParseStore.Text(record, "username") == username) {
					Fail(202, "username " + username + " already taken");
					return;
				}
			}
		}
		// Only objectId is added here; the Parse server also sets createdAt and updatedAt on a new
		// object.
		fields["objectId"] = ParseStore.NewId(className);
		ParseStore.Records(className).Add(new Dictionary<string, object>(fields));
		changed.Clear();
		ParseStore.Save();
	}

	// Stores the fields set since the record was read or stored.
	public void Update() {
		Begin();
		string objectId = Get<string>("objectId");
		if (objectId == null) {
			Fail(104, "object was never stored");
			return;
		}
		Dictionary<string, object> record = ParseStore.Find(className, objectId);
		if (record == null) {
			Fail(101, "object not found for update");
			return;
		}
		// Parse also sets updatedAt on every update; this stub changes only the fields in changed.
		foreach (string key in changed) {
			record[key] = fields[key];
		}
		changed.Clear();
		ParseStore.Save();
	}
}

public class ParseInstanceCollection : ParseRequest {
	public ParseInstance[] items = new ParseInstance[0];

	internal ParseInstanceCollection(string className, string query) {
		Begin();
		int eq = query.IndexOf('=');
		if (eq < 0) {
			Fail(102, "invalid query " + query);
			return;
		}
		string key = query.Substring(0, eq);
		string value = query.Substring(eq + 1);
		List<ParseInstance> found = new List<ParseInstance>();
		foreach (Dictionary<string, object> record in ParseStore.Records(className)) {
			if (ParseStore.Text(record, key) == value) {
				ParseInstance item = new ParseInstance(className);
				item.Load(record);
				found.Add(item);
			}
		}
		items = found.ToArray();
	}
}

// The server's records: class name -> records in creation order.
static class ParseStore {
	static Dictionary<string, List<Dictionary<string, object>>> classes;
	static System.Random random = new System.Random();

	public static List<Dictionary<string, object>> Records(string className) {
		if (classes == null) {
			Load();
		}
		List<Dictionary<string, object>> records;
		if (!classes.TryGetValue(className, out records)) {
			records = new List<Dictionary<string, object>>();
			classes[className] = records;
		}
		return records;
	}

	public static Dictionary<string, object> Find(string className, string objectId) {
		if (objectId == null) {
			return null;
		}
		foreach (Dictionary<string, object> record in Records(className)) {
			if (Text(record, "objectId") == objectId) {
				return record;
			}
		}
		return null;
	}

	// A field as a string, or null when it is missing.
	public static string Text(Dictionary<string, object> record, string key) {
		object value;
		if (!record.TryGetValue(key, out value) || value == null) {
			return null;
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	public static string NewId(string className) {
		const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		while (true) {
			char[] id = new char[10];
			for (int i = 0; i < id.Length; i++) {
				id[i] = chars[random.Next(chars.Length)];
			}
			string s = new string(id);
			if (Find(className, s) == null) {
				return s;
			}
		}
	}

	static void Load() {
		classes = new Dictionary<string, List<Dictionary<string, object>>>();
		string path = Environment.GetEnvironmentVariable("PARSE_DATA_FILE");
		if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
			return;
		}
		using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path))) {
			foreach (JsonProperty cls in doc.RootElement.EnumerateObject()) {
				List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
				foreach (JsonElement item in cls.Value.EnumerateArray()) {
					Dictionary<string, object> record = new Dictionary<string, object>();
					foreach (JsonProperty field in item.EnumerateObject()) {
						record[field.Name] = Value(field.Value);
					}
					records.Add(record);
				}
				classes[cls.Name] = records;
			}
		}
	}

	static object Value(JsonElement e) {
		switch (e.ValueKind) {
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number:
				int i;
				long l;
				if (e.TryGetInt32(out i)) return i;
				if (e.TryGetInt64(out l)) return l;
				return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			case JsonValueKind.Null: return null;
			default: return e.GetRawText();
		}
	}

	public static void Save() {
		string path = Environment.GetEnvironmentVariable("PARSE_DATA_FILE");
		if (string.IsNullOrEmpty(path)) {
			return;
		}
		File.WriteAllText(path, JsonSerializer.Serialize(classes, new JsonSerializerOptions { WriteIndented = true }));
	}
}

/*
 * Runs a reflection console over the built scene. Each line resolves NAME to candidate targets,
 * picks the first one with a member called MEMBER, and then either reads a field or property or
 * passes the method overloads and the remaining words to Call, which converts them with Arg.
 * Values print in invariant culture, and void calls print nothing. Any failure, including one
 * thrown inside an invoked method, prints as a single Error line, and the loop then reads the next
 * line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds the scene, then takes one command a line: NAME MEMBER [ARG...], NAME an object of the scene or a type.
Scene.Build();
var types = new[] { typeof(ButtonsHandler), typeof(GameObject) }.SelectMany(t => t.Assembly.GetTypes()).ToList();
const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length < 2)
		continue;
	try
	{
		// Targets are tried in order: the object, its transform, then its components in the order
		// they were added, so "Ship position" resolves on the Transform. A NAME that is not a
		// scene object must match a type's simple name, and the first type found in those two
		// assemblies wins.
		var targets = Scene.Objects.TryGetValue(words[0], out var go) ? new object[] { go, go.transform }.Concat(go.components)
			: new object[] { types.FirstOrDefault(t => t.Name == words[0]) ?? throw new Exception("no object or type named " + words[0]) };
		var (target, members) = targets.Select(t => (t, TypeOf(t).GetMember(words[1], all))).FirstOrDefault(f => f.Item2.Length > 0);
		if (target == null)
			throw new Exception(words[0] + " has no " + words[1]);
		// A Type target means static access, so no instance is passed.
		var self = target is Type ? null : target;
		object result = members[0] switch
		{
			FieldInfo f => f.GetValue(self),
			PropertyInfo p => p.GetValue(self),
			_ => Call(members.OfType<MethodInfo>(), self, words.Skip(2).ToArray())
		};
		if (!(members[0] is MethodInfo m) || m.ReturnType != typeof(void))
			Console.WriteLine(Convert.ToString(result, CultureInfo.InvariantCulture) ?? "null");
	}
	catch (Exception e)
	{
		Console.WriteLine("Error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
	}
}

static Type TypeOf(object target) => target as Type ?? target.GetType();

static object Call(IEnumerable<MethodInfo> methods, object self, string[] args)
{
	// Overloads without string parameters are tried first, because false sorts before true, so "5"
	// reaches an int overload before a string one.
	foreach (var m in methods.OrderBy(m => m.GetParameters().Any(p => p.ParameterType == typeof(string))))
	{
		var ps = m.GetParameters();
		if (args.Length > ps.Length || ps.Skip(args.Length).Any(p => !p.IsOptional))
			continue;
		object[] values;
		try
		{
			values = ps.Select((p, i) => i < args.Length ? Arg(args[i], p.ParameterType) : p.DefaultValue).ToArray();
		}
		catch (Exception e) when (e is FormatException || e is KeyNotFoundException)
		{
			continue;
		}
		return m.Invoke(self, values);
	}
	throw new Exception("no " + methods.First().Name + " takes " + args.Length + " such arguments");
}

static object Arg(string s, Type t) =>
	t == typeof(GameObject) ? Scene.Objects[s]
	: t == typeof(Collider) ? Scene.Objects[s].GetComponent<Collider>()
	: t == typeof(Collision) ? new Collision { gameObject = Scene.Objects[s] }
	: t == typeof(Dictionary<string, object>) ? s.Split(',').Select(kv => kv.Split('=')).ToDictionary(kv => kv[0], kv => (object)kv[1])
	: Convert.ChangeType(s, t, CultureInfo.InvariantCulture);

/*
 * Finds the game's message classes by name pattern and works out their expected server type and
 * protocol id from the name alone. Create builds any message through its constructor that takes an
 * error handler, so every error the message reports lands in the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Interface;
using NetMessage;

namespace GolfStar.Tests
{
	// the message classes of the build, found the way the start finds them: by name
	public static class Messages
	{
		/// <summary>
		/// The assembly that holds CONVERT_DATA is the one scanned for messages.
		/// </summary>
		public static readonly Assembly Game = typeof(CONVERT_DATA).Assembly;

		public static IEnumerable<Type> Named(string kind)
		{
			// Named("REQ") matches names like sGAME_REQ_X that start with "s", contain "_REQ_",
			// derive from AsyncSocketClass and aren't abstract.
			return Game.GetTypes().Where(t => t.Name.StartsWith("s") && t.Name.Contains("_" + kind + "_")
				&& typeof(AsyncSocketClass).IsAssignableFrom(t) && !t.IsAbstract);
		}

		// "sGAME_REQ_X" is eSERVER_GAME_REQ.GAME_REQ_X
		public static int IdOf(string className)
		{
			string member = className.Substring(1);
			string[] parts = member.Split('_');
			// For "sGAME_REQ_X", member is "GAME_REQ_X" and the enum looked up is
			// NetMessage.eSERVER_GAME_REQ. Enum.Parse throws if the name isn't one of its members.
			Type e = Game.GetType("NetMessage.eSERVER_" + parts[0] + "_" + parts[1]);
			return (int)Enum.Parse(e, member);
		}

		public static int ServerTypeOf(string className)
		{
			// "sAUTH_REQ_…" gives eSERVER_TYPE.SERVER_AUTH.
			return (int)Enum.Parse(typeof(eSERVER_TYPE), "SERVER_" + className.Substring(1).Split('_')[0]);
		}

		public static T Create<T>(List<AsyncSocketErrorEventArgs> errors)
		{
			return (T)Create(typeof(T), errors);
		}

		public static object Create(Type type, List<AsyncSocketErrorEventArgs> errors)
		{
			AsyncSocketErrorEventHandler handler = (sender, e, serverType) => errors.Add(e);
			// Non-public constructors are found too. The handler ignores sender and server type
			// and keeps only the event arguments.
			return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handler }, null);
		}
	}
}

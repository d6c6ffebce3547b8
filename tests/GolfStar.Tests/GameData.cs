using System;
using System.IO;
using System.Xml;
using UnityEngine;

namespace GolfStar.Tests
{
	// the shipped game data, as the host points the engine stand-in at it
	public static class GameData
	{
		public static void Use()
		{
			// Walks up from the build output until src/Assets/Resources appears. If none is found,
			// RootPath is left as it was.
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string resources = Path.Combine(dir.FullName, "src", "Assets", "Resources");
				if (Directory.Exists(resources))
				{
					Resources.RootPath = resources;
					return;
				}
			}
		}

		// one row written in the test, for the parsers that take a row
		public static XmlElement Row(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// LoadXml throws XmlException on malformed text.
			doc.LoadXml(xml);
			return doc.DocumentElement;
		}
	}
}

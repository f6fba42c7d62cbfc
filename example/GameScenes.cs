using System;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		static void Desert1()
		{
			Fill();
		}

		static void Level1A()
		{
			Fill();
		}
	}
}

/*
 * Byte bit flags where GameAndActor combines Game and Actor, giving 3.
 */
using System;

namespace ExitGames.Client.Photon
{
	[Flags]
	public enum PropertyTypeFlag : byte
	{
		None = 0, 
		Game = 1, 
		Actor = 2, 
		GameAndActor = Game | Actor
	}
}

using System;
using System.IO;
using ComicTray.Data;
using Xunit;

namespace ComicTray.Tests
{
	/// <summary>
	/// Starts the stand-in comic server and points the program's web service at it
	/// </summary>
	public class ServerFixture : IDisposable
	{
		public ComicServer.Server Server;

		public ServerFixture()
		{
			int port = 18790 + new Random().Next(1000);
			Server = new ComicServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml"), port);
			Server.Start();
			Config.WebServerURL = Server.BaseURL;
		}

		public void Dispose()
		{
			Server.Stop();
		}
	}

	[CollectionDefinition("server")]
	public class ServerCollection : ICollectionFixture<ServerFixture>
	{
	}
}

/*
 * Defines a station whose stream address comes from a server list fetched when GetStreamAddress is
 * called. The constructor stores the list address and the parser and marks the station as dynamic.
 * The override passes the address to the parser and takes the first URI it returns.
 */
namespace TalviRix.Radio.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using TalviRix.Radio.Interfaces;

	public class RadioStationWithOnLineServerList : RadioStation
	{
		private readonly Uri _radiomyStreamsListAddres;
		private readonly IOnlineServerListParser _parser;

		/// <summary>
		/// Station whose stream address is read, just before playing, from the server list at the
		/// given address.
		/// </summary>
		public RadioStationWithOnLineServerList(Uri radiomyStreamsListAddres, IOnlineServerListParser parser)
		{
			_radiomyStreamsListAddres = radiomyStreamsListAddres;
			_parser = parser;
			DynamicallyGetStreamAddress = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetStreamAddress()
		{
			List<Uri> streamUrls;
			// StreamAddress stays unchanged if the list address or parser is null, or the parser
			// returns null or an empty list; for a list of three URIs, only the first is used.
			if (this._radiomyStreamsListAddres != null && this._parser != null)
			{
				streamUrls = _parser.Parse(_radiomyStreamsListAddres);
				if (streamUrls != null)
				{
					if (streamUrls.Any())
					{
						this.StreamAddress = streamUrls[0];
					}
				}
			}
		}
	}
}

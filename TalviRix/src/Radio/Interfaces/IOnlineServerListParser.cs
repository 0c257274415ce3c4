/*
 * Declares a parser that takes a server-list address and returns a List of Uri values.
 */
using System;
using System.Collections.Generic;

namespace TalviRix.Radio.Interfaces
{
    public interface IOnlineServerListParser
    {
        List<Uri> Parse(Uri serverListAddress);
    }
}

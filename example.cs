/*
 * Fetches the address in the first argument, printing each failure's message, with at most three
 * tries 200 ms apart.
 */
#:project src/CodeArts.csproj
using System.Net;
using CodeArts;
using CodeArts.Net;

Console.WriteLine(new TryRequestable(args[0], new Handler()).Catch(e => Console.WriteLine(e.Message)).Get());

class Handler : IDelayHandler<WebException>
{
    public bool CanDo(WebException e, int times) => times < 3;
    public int Delay(WebException e, int times) => 200;
}

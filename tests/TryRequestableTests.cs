/*
 * Checks retrying against a missing temporary file, whose reads fail with WebException until it is
 * written; the handler allows retries after attempts 1 and 2 and counts its delays.
 */
using System;
using System.IO;
using System.Net;
using CodeArts;
using CodeArts.Net;
using Xunit;

public class TryRequestableTests
{
    class Handler : IDelayHandler<WebException>
    {
        public int Delays;
        public bool CanDo(WebException e, int times) => times < 3;
        public int Delay(WebException e, int times) => ++this.Delays;
    }

    static string NewFile() => Path.GetTempPath() + Guid.NewGuid();

    [Fact]
    public void GetTriesAgainUntilAnswered()
    {
        var path = NewFile();
        var handler = new Handler();
        int errors = 0;
        var body = new TryRequestable(path, handler)
            .Catch(e => { if (++errors == 2) File.WriteAllText(path, "ok"); })
            .Get();
        Assert.Equal("ok", body);
        // Attempts 1 and 2 fail and each gets a delay; the second failure writes the file, so
        // attempt 3 reads it.
        Assert.Equal(2, handler.Delays);
    }

    [Fact]
    public void CatchFunctionAnswersOrTryingEnds()
    {
        var uri = NewFile();
        Assert.Equal("cached", new TryRequestable(uri, new Handler()).Catch(e => "cached").Get());
        int errors = 0;
        Assert.Throws<WebException>(() => new TryRequestable(uri, new Handler()).Catch(e => { errors++; return null; }).Get());
        // A null result keeps retrying, so failures 1 and 2 reach the function and the third is
        // thrown.
        Assert.Equal(2, errors);
    }
}

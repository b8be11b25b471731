/*
 * Checks small library rules directly, with no device or server process. It covers how numeric
 * return codes map to ReturnLookups and how a ServiceResponse is validated and turned into a
 * CyraniaException. It also covers the string and decimal extension checks the screens use, the
 * initial API server selection, and how the JSON verify parser reads a verify response.
 */
using System;
using System.Collections.Generic;
using CyraNia.F.Services.Utility;
using Xunit;
using Zennerio.Mobile;
using Zennerio.Mobile.Api;
using static Zennerio.Mobile.Api.ReturnValues;

namespace Cyrania.Tests
{
    public class LibraryRulesTests
    {
        [Fact]
        public void TranslateKeepsNamedAndUnnamedCodes()
        {
            Assert.Equal(ReturnLookups.Success, Translate(0));
            Assert.Equal(ReturnLookups.LoginFailed, Translate(-10));
            // -75 has no named member, yet it still comes back as its own number through the enum
            // cast.
            Assert.Equal(-75, (int)Translate(-75));
        }

        [Fact]
        public void ValidateResponseThrowsWithCodeAndStrippedMessages()
        {
            var ok = new ServiceResponse { StatusCode = "200" };
            // A "200" status with no error set passes; the parameterless call is the form that
            // throws further down.
            Assert.True(ok.ValidateResponse());

            var failed = new ServiceResponse
            {
                StatusCode = "500",
                ErrorCode = (int)ReturnLookups.LoginFailed,
                ErrorMessages = new List<string> { "<b>Bad</b> login", "", "again" }
            };
            // Passing false reports the failure as a false result instead of throwing.
            Assert.False(failed.ValidateResponse(false));
            var ex = Assert.Throws<CyraniaException>(() => failed.ValidateResponse());
            Assert.Equal(ReturnLookups.LoginFailed, ex.ErrorCode);
            // Each message loses its tags and gets a trailing period, and the messages are joined
            // by commas, so the empty middle one shows as a lone period: "Bad login." then "."
            // then "again.".
            Assert.Equal("Bad login.,.,again.", ex.Message);
        }

        [Fact]
        public void ExtensionChecksUsedByScreens()
        {
            Assert.True("member@ticketing.com".IsAnEmail());
            Assert.False("abc".IsAnEmail());
            Assert.True("(555) 123-4567".IsAPhoneNumber());
            Assert.False("12-34".IsAPhoneNumber());
            // The &nbsp; entity becomes a space, inline tags vanish and a period is appended; the
            // next check shows separate block elements joined by a space.
            Assert.Equal("Sold out.", "<p>Sold&nbsp;<i>out</i></p>".StripHtml());
            Assert.Equal("Sold out.", "<p>Sold</p><p>out</p>".StripHtml());
            // The amount is rounded to cents (1234.567 becomes 1234.57) with a dollar sign and no
            // thousands separator; a null amount gives an empty string.
            Assert.Equal("$1234.57", 1234.567m.ToUSCurrencyString());
            Assert.Equal(string.Empty, ((decimal?)null).ToUSCurrencyString());
        }

        [Fact]
        public void ServerIndexOfANewListIsTheStoredOne()
        {
            var servers = new Zennerio.Mobile.Logic.APIServers("phone", "android");
            var stored = new Zennerio.Mobile.Logic.APIServers("phone", "android").SelectedAPIServer;
            // Both lists are built from the same arguments, and the fresh list's selected index
            // must point at the URL the other reports as its selected server.
            Assert.Equal(stored.APIServerURL, servers.APIServerList[servers.SelectedAPIServerIndex].APIServerURL);
        }

        [Fact]
        public void VerifyParserReadsCodeState()
        {
            var parser = new JsonDotNetVerifyResponseParser();
            // The status, errors and verify blocks are read independently; "VALID" and "INVALID"
            // map to the CodeState members.
            var valid = parser.ParseVerifyResponse("{\"reference_id\":\"R1\",\"status\":{\"code\":290,\"description\":\"Delivered\"},\"verify\":{\"code_state\":\"VALID\",\"code_entered\":\"1234\"}}");
            Assert.Equal("R1", valid.ReferenceId);
            Assert.Equal(CodeState.Valid, valid.VerifyInfo.CodeState);
            Assert.Equal("1234", valid.VerifyInfo.CodeEntered);

            var invalid = parser.ParseVerifyResponse("{\"reference_id\":\"R1\",\"verify\":{\"code_state\":\"INVALID\"},\"errors\":[{\"code\":-10001,\"description\":\"Invalid code\"}]}");
            Assert.Equal(CodeState.Invalid, invalid.VerifyInfo.CodeState);
            Assert.Equal("Invalid code", Assert.Single(invalid.Errors).Description);
        }
    }
}

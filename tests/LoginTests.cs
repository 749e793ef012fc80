/*
 * Checks login through api/Register: the helper posts a user name, password and fixed PIN and
 * unpacks the four answer fields into a tuple. The tests compare that whole tuple by position
 * against the success answer and the refusal answers.
 */
using Xunit;

namespace RalbeRen.Tests;

public class LoginTests
{
    private static async Task<(int UserId, int RoleId, string Message, int WreckerId)> Login(string user, string password)
    {
        var reg = await Api.Post("api/Register", new { UserName = user, Password = password, Pin = 1234 });
        return ((int)reg["UserId"], (int)reg["RoleId"], (string)reg["Message"], (int)reg["WreckerId"]);
    }

    [Fact]
    public async Task TheRightPasswordLogsTheStoredUserIn()
    {
        Assert.Equal((1, 1, "Success", 0), await Login(Api.User, Api.Password));
    }

    [Fact]
    public async Task LoginIsRefusedForAWrongPasswordAnUnknownUserAndAWrongInput()
    {
        Assert.Equal((-2, -2, "Invalid User", 0), await Login(Api.User, "Admin@124"));
        Assert.Equal((-2, -2, "Invalid User", 0), await Login("nobody", Api.Password));
        // The '<' in the user name is refused as a format error, with the same -2 codes that a
        // wrong password gets.
        Assert.Equal((-2, -2, "Failure: Wrong input Format.", 0), await Login("admin<", Api.Password));
    }
}

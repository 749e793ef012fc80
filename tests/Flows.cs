using Newtonsoft.Json.Linq;

namespace RalbeRen.Tests;

/// <summary>Tows made through the program's own jobs, for the tests that need one.</summary>
public static class Flows
{
    /// <summary>A plate and a 17-character VIN that no other tow has.</summary>
    public static (string Tag, string Vin) NewVehicle()
    {
        string unique = Guid.NewGuid().ToString("N").ToUpperInvariant();
        return ("R" + unique.Substring(0, 6), "1RCV" + unique.Substring(6, 13));
    }

    /// <summary>A new tow dispatched to Ace Towing (company 1, unit T-101, driver1) through POST api/Dispatch, with a new
    /// plate and VIN: its DispatchStatus (StatusId = the dispatch id, TowingId, TCN, WreckerId).</summary>
    public static async Task<JToken> DispatchTow(string comments = "Blocking a driveway")
    {
        var (tag, vin) = NewVehicle();
        return await Api.Post("api/Dispatch", new
        {
            DispatchId = 0, WreckerId = 1, OperaterName = "Dan Driver", Operater_Id = 2, Tow_Reason_Id = 1, Tag = tag,
            State = 1, Vin = vin, Year = 2018, Make = 2, Model = 3, Color = 1, Tow_From = "100 Congress Ave",
            Tow_To = "Main Impound Lot", Storage_Lot = 1, UserId = 1, UnitNo = 1, WreckerUnitId = 1, CraneType = 1,
            RotationalType = -2, Comments = comments, TicketNum = "C-" + tag, requestDateTime = DateTime.Now
        });
    }

    /// <summary>A new tow as the receiving job makes one (POST api/TowDetail with TowingId 0 and status 2, towed)
    /// for lot 1, with a new plate and VIN: its ReceiveStatus (TowingId, TCN).</summary>
    public static async Task<JToken> NewTow(int vehicleTypeId = 1)
    {
        var (tag, vin) = NewVehicle();
        return await Api.Post("api/TowDetail", new
        {
            TowingId = 0, StorageId = 1, StorageStatusId = 2, MakeId = 1, ModelId = 2, ColorId = 3, Year = "2018",
            TowedFrom = "12 Oak St", Tag = tag, Vin = vin, UserId = 1, LicenseStateId = 1, VehicleTypeId = vehicleTypeId,
            WreckerId = 1, TowReasonId = 1
        });
    }

    /// <summary>Receives the tow into its lot (lot 1 when it has none), posting its details as GET api/TowDetail
    /// reads them, as the app does (a car when it has no vehicle type); a space is chosen when spaceId is 0: the
    /// receive's ReceiveStatus.</summary>
    public static async Task<JToken> Receive(int towingId, int spaceId = 0)
    {
        var tow = (await Api.Get($"api/TowDetail?Towing_Id={towingId}"))[0];
        int storageId = (int)tow["Storage_Id"], vehicleTypeId = (int)tow["Vehicle_Type_Id"];
        return await Api.Post("api/TowDetail", new
        {
            TowingId = towingId, StorageId = storageId == 0 ? 1 : storageId, SpaceId = spaceId, StorageStatusId = 1,
            MakeId = (int)tow["Make_Id"], ModelId = (int)tow["Model_Id"], ColorId = (int)tow["Color_Id"],
            Year = (string)tow["Year"], TowedFrom = (string)tow["Towed_From"], Tag = (string)tow["TAG"],
            Tcn = (string)tow["TCN"], Vin = (string)tow["VIN"], UserId = 1, LicenseStateId = (int)tow["License_state"],
            VehicleTypeId = vehicleTypeId == 0 ? 1 : vehicleTypeId, WreckerId = (int)tow["WreckerId"],
            TowReasonId = (int)tow["Towing_Reason_Id"]
        });
    }

    /// <summary>A new tow dispatched (DispatchTow) and received into a space of lot 1: the receive's ReceiveStatus
    /// (TowingId, TCN, place).</summary>
    public static async Task<JToken> ReceiveNewTow()
    {
        var dispatched = await DispatchTow();
        return await Receive((int)dispatched["TowingId"]);
    }
}

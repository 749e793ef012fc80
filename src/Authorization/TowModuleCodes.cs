namespace RalbeRen.Authorization
{
    /// <summary>
    /// Codes the tow module API answers with, one for each check it makes.
    /// </summary>
    public enum ResponseCodes
    {
        Empty_Mandatory_Fields = 1,
        Invalid_TowModuleId,
        Invalid_License_Plate_State,
        Invalid_Make,
        Invalid_Model,
        Invalid_Year,
        Invalid_TowReason,
        Invalid_Tow_Truck_Type,
        Invalid_Crane_Operator_Name,
        Invalid_TowTruckId,
        Invalid_Arrival_On_Scene_DateTime,
        Invalid_Departure_From_Scene_DateTime,
        Invalid_TowCompany,
        CAD_Error_Occured,
        CAD_Interaction_Switched_Off,
        Exception_ToSOLDAREX
    }

    /// <summary>
    /// Dispatch type of a tow-module tow, sent to the procedure as its dispatch type.
    /// </summary>
    public enum WrecConType
    {
        Impound = 1,
        Rotational = 2,
        Relocate = 3
    }

    /// <summary>
    /// Who the tow-module tow is on behalf of.
    /// </summary>
    public enum ContactType
    {
        Impound = 1
    }
}

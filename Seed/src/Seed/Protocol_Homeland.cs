namespace Seed
{
    /// <summary>
    /// Sub-ids of the home requests in package 38, clear of the god tree's 7, 9 and 11.
    /// LEVELUPDATE is the server's push of a new home level.
    /// </summary>
    enum Protocol_Homeland
    {
        PAGEREQUEST = 0,
        LISTREQUEST = 1,
        OPERATEREQUEST = 2,
        LEVELUPDATE = 3,
        MESSAGEREQUEST = 4,
        MESSAGEWRITE = 5,
        MESSAGEDELETE = 6,
        RECORDLOGREQUEST = 8,
        OCCUPYENTER = 10,
        OCCUPYATTACK = 12,
        OCCUPYDEFEND = 13,
        CHESTRECEIVE = 14,
        INTERACTIONENTER = 15,
        INTERACTION = 16
    }
}

// Stand-in for the maker's SSO service contracts (Dorlevel.Framework.SsoService.SsoContracts),
// which can't be had here: only the operations, requests, responses and DTOs that ElviRel's SSO
// client calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;

namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum ResultCodes
    {
        Success,
        UnExpected
    }
}

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract]
    public class LoginDTO
    {
        [DataMember] public Guid UId { get; set; }
        [DataMember] public int AppId { get; set; }
        [DataMember] public int UserId { get; set; }
        [DataMember] public int Pid { get; set; }
    }

    [DataContract]
    public class AppSettingsDTO
    {
        [DataMember] public string Settings { get; set; }
    }
}

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetAppSettingsRequest
    {
    }

    [DataContract]
    public class RemoveLoginRequest
    {
        [DataMember] public Guid UId { get; set; }
        [DataMember] public int AppId { get; set; }
        [DataMember] public int SSOUserId { get; set; }
        [DataMember] public int Pid { get; set; }
    }
}

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class BaseResponse
    {
        [DataMember] public ResultCodes ResultCode { get; set; }
        [DataMember] public string ResultMessage { get; set; }
    }

    [DataContract]
    public class GetAppSettingsResponse : BaseResponse
    {
        [DataMember] public AppSettingsDTO AppSettingsDTO { get; set; }
    }

    [DataContract]
    public class GetAllAppSettingsResponse : BaseResponse
    {
    }

    [DataContract]
    public class GetLicensesResponse : BaseResponse
    {
    }

    [DataContract]
    public class GetSsoUsersResponse : BaseResponse
    {
    }

    [DataContract]
    public class GetLoginsResponse : BaseResponse
    {
        [DataMember] public List<LoginDTO> Logins { get; set; }
    }

    [DataContract]
    public class RemoveLoginResponse : BaseResponse
    {
    }
}

namespace Dorlevel.Framework.SsoService.SsoContracts.Interfaces
{
    [ServiceContract]
    public interface ISsoServiceImpl
    {
        [OperationContract] GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request);
        [OperationContract] GetAllAppSettingsResponse GetAllAppSettings();
        [OperationContract] GetLicensesResponse GetLicences(string packages);
        [OperationContract] GetSsoUsersResponse GetSsoUsers();
        [OperationContract] GetLoginsResponse GetLogins();
        [OperationContract] RemoveLoginResponse RemoveLogin(RemoveLoginRequest request);
    }
}

/*
 * Runs the client side of login and of the game server link on top of NetManager. Login is a chain
 * of request and receive pairs. The channel and version check leads to session verification, which
 * starts an SRP challenge. The challenge reply sends proofs A and M, the proof reply stores the
 * session key and player data, and the confirm reply sets m_hasLogined and requests entry to the
 * game server. StartCrypt needs sessionKey, so it must come after the proof reply. Once logged in,
 * FixedUpdate sends heartbeats and counts the ones left unanswered, and ReconnectServer clears the
 * crypto state so that StartCrypt builds it again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Cryptography;
using sg;
using Mosframe;
using System.Security.Cryptography;


public class GSNetManager : NetManager
{
    #region Fields

    /// <summary>
    /// ReconnectDoneProc logs a "too long" message each time the failure count reaches a multiple
    /// of this value, e.g. at 2 and 4 failures.
    /// </summary>
    public static readonly int RECONNECT_FAIL_LIMIT = 2;
    /// <summary>
    /// RequestHeartBeat reconnects instead of sending once the unanswered count, including the
    /// current call, reaches this value.
    /// </summary>
    public static readonly int HB_SEND_FAIL_LIMIT = 3;
    /// <summary>
    /// Seconds between heartbeats; multiplied by HB_SEND_FAIL_LIMIT and by 2 it also gives the
    /// 60-second reply timeout checked in FixedUpdate.
    /// </summary>
    public static readonly float HB_SEND_INTERVAL = 10f;
    public static readonly float HB_C2GS_OVER_TIME = 5f;

    /// <summary>
    /// Mixed into the string that RequestLoginChallenge hashes into the SRP password.
    /// </summary>
    private const string sandHashKey = "SAND_HASH_KEY_PLACEHOLDER";


    private long hbSendTime = 0;
    private long hbReceiveTime = 0;
    /// <summary>
    /// Seconds since the last heartbeat was sent; FixedUpdate grows it and zeroes it after each
    /// RequestHeartBeat.
    /// </summary>
    private float hbIntervalTimer = 0f;
    /// <summary>
    /// Heartbeats sent since the last reply; ReceiveHeartBeat and ReconnectServer set it back to
    /// zero.
    /// </summary>
    private int hbSendCount = 0;
    private float hbConnectTimer = 0f;

    /// <summary>
    /// Time.time of the last heartbeat reply; it stays 0 until the first reply arrives, which keeps
    /// the FixedUpdate timeout check off.
    /// </summary>
    private float hbWaitTime;
    private bool hbIsWaitTime = true;




    private string m_udid = string.Empty;

    /// <summary>
    /// Set only by a successful game server confirm; until then FixedUpdate skips all heartbeat
    /// work.
    /// </summary>
    private bool m_hasLogined;
    private bool m_needBind;

    public static LS2C_Confirm_Server_Res G_confirmLoginGameServer;

    private bool canGetNextMessage = true;



    /// <summary>
    /// SRP client state, created anew by each RequestLoginChallenge and used by the challenge and
    /// proof handlers, so those replies must follow a challenge request.
    /// </summary>
    private Cryptography.SecureRemotePassword srpProtocol;






    #endregion

    #region Properties
    /// <summary>
    /// 進入了本遊戲伺服器
    /// </summary>
    public bool HasEnterGS { get; set; }





    /// 列舉最新登入、曾經登入、從未登入
    public enum GSLoginState
    {
        LatestLogin = 1, // 最新登陆
        OnceLogin = 2, // 曾经登陆
        NeverLogin = 3, // 从未登陆
    }

    /// 列舉推荐、不推荐
    public enum GSRecommendState
    {
        Recommend = 1, // 推荐
        NotRecommend = 2, // 不推荐
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Starts disconnected with packet encryption off; encryption turns on only in StartCrypt, once
    /// a session key exists.
    /// </summary>
    public GSNetManager()
    {

        m_state = ConnectionState.NotConnect;
        m_sequencePacket = true;

        reconnectCount = 0;
        reconnectInterval = 0f;
        hbSendTime = 0;
        hbReceiveTime = 0;
        hbIntervalTimer = 0f;
        hbSendCount = 0;
        hbConnectTimer = 0f;

        HasEnterGS = false;


        isEncryptProtol = false;

    }
    #endregion
    #region Method

    /// <summary>
    /// 获得接受下一个包的状态
    /// </summary>
    /// <returns></returns>
    public override bool BeCanGetNextMessage()
    {
        return canGetNextMessage;
    }



    /// <summary>
    /// Request the to game server for HB protocol handler
    /// </summary>
    public void RequestHeartBeat()
    {
        // FixedUpdate calls this once the timer is at least 10 s, so each call adds at least 1,
        // e.g. a timer of 10.02 adds 1. With no replies the counts go 1 and 2 with a send each
        // time, and the third call reconnects instead of sending.
        hbSendCount += (int)(hbIntervalTimer / HB_SEND_INTERVAL);
        if (hbSendCount >= HB_SEND_FAIL_LIMIT
            && !CYReceiver.IsKickOutByServer && !GameDefines.isMultiPlayerLogin)
        {
            ReconnectServer();
            Debug.Log("[HeartBeat:]The net connect is lost. will try reconnect the net.");
        }
        else
        {
            // A failed connection gets no heartbeat; the count still grows, so the next call may
            // reconnect.
            if (m_state != ConnectionState.ConnectFailed)
            {
                NetSender.Instance.RequestHeartBeat();
            }

        }
    }

    public void ShowNetWait(int code)
    {
    }

    public void HideNetWait(int code)
    {
    }

    /// <summary>
    /// Receive heart beat reply packet.
    /// </summary>
    public void ReceiveHeartBeat()
    {
        // Any reply clears the miss count and restarts the 60-second timeout window.
        hbWaitTime = Time.time;
        hbSendCount = 0;
    }

    protected override void ReconnectServer()
    {
        // Heartbeats stop until StartCrypt sets HasEnterGS again, and packetCrypt is dropped so a
        // new one is built from the session key.
        base.ReconnectServer();
        hbSendCount = 0;
        HasEnterGS = false;
        isEncryptProtol = false;
        packetCrypt = null;
    }

    /// <summary>
    /// Reconnect server done processor.
    /// </summary>
    /// <param name="state">Network connection state.</param>
    protected override void ReconnectDoneProc(ConnectionState state)
    {
        // A successful reconnect asks the game server to resume the same PlayerID; a failed or
        // unconnected result raises the restart flag, and any other state only logs the count.
        if (state == ConnectionState.Connected)
        {
            reconnectCount = 0;
            long nPlayerID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
            NetSender.Instance.RequestReConnectGameServer(nPlayerID);
            Debug.Log("[Reconnect:]Try reconnect game server is successful.");
        }
        else if (state == ConnectionState.ConnectFailed || state == ConnectionState.NotConnect)
        {
            ++reconnectCount;
            if (reconnectCount % RECONNECT_FAIL_LIMIT == 0)
            {
                Debug.Log("[Reconnect:]The connect time is too long. please quit game.");
            }

            Singleton<Globals>.Instance.Is_NextFlagRestart = true;

            CYReceiver.RealTimeErrorMsg = "[Reconnect:]The connect request is failed.";
            Debug.Log("[Reconnect:]The connect request is failed.");
        }
        Debug.Log("[Reconnect:]Try reconnect game server count is " + reconnectCount);
    }


    /// <summary>
    /// Logs bytes as lowercase hex, two digits each, e.g. {0x0A, 0xFF} gives "0aff".
    /// </summary>
    public void printKey(byte[] ar)
    {
        string s = string.Empty;
        for (int i = 0; i < ar.Length; i++)
        {
            s += ar[i].ToString("x2");
        }
        Debug.Log(s);
    }

    /// <summary>
    /// 开始加密戳
    /// </summary>
    public void StartCrypt()
    {
        HasEnterGS = true;
        isEncryptProtol = true;
        canGetNextMessage = true;
        // Repeated calls keep the existing cipher; only the first call after construction or
        // ReconnectServer builds one from sessionKey.
        if (packetCrypt == null)
        {
            packetCrypt = new Cryptography.PacketCrypt(sessionKey);
        }
    }

    public override void OnEncrypt(byte[] data)
    {
        if (!isEncryptProtol)
        {
            return;
        }
        // Only the first four bytes of the buffer are transformed; packetCrypt is non-null here
        // because StartCrypt sets it together with isEncryptProtol.
        packetCrypt.Encrypt(data, 0, 4);
    }

    public override void OnDecrypt(byte[] data)
    {
        if (!isEncryptProtol)
        {
            return;
        }
        packetCrypt.Decrypt(data, 0, 4);
    }

    public override void FixedUpdate()
    {
        // Before login only the base update runs, so no heartbeat is sent and no timeout is
        // checked.
        if (!m_hasLogined)
        {
            base.FixedUpdate();
            return;
        }
        if (IsValidate())
        {
            if (m_state == ConnectionState.Connected)
            {
                if (HasEnterGS)
                {
                    // The timer grows by Time.deltaTime per call and is zeroed after each send, so
                    // with a connection open and HasEnterGS set, one heartbeat goes out about
                    // every 10 seconds.
                    if (hbIntervalTimer >= HB_SEND_INTERVAL)
                    {
                        RequestHeartBeat();
                        hbIntervalTimer = 0f;

                    }
                    else
                    {
                        hbIntervalTimer += Time.deltaTime;
                    }
                }
            }

            // Fires once the last reply is more than 60 seconds old (10 × 3 × 2) and keeps setting
            // the restart flag on each call until a reply comes.
            if (hbIsWaitTime && hbWaitTime > 0 && Time.time - hbWaitTime > (HB_SEND_INTERVAL * HB_SEND_FAIL_LIMIT * 2))
            {
                Singleton<Globals>.Instance.Is_NextFlagRestart = true;
                CYReceiver.RealTimeErrorMsg = "等待时间超时";
            }


        }
        base.FixedUpdate();
    }

    protected override void OnPacket(Packet pak)
    {

        base.OnPacket(pak);

    }

    void Start()
    {


    }

    public string M_udid
    {
        get { return m_udid; }
    }
    public bool IsUserVerify { get; internal set; }

    public string SrpSessionKey()
    {
        // Returns null before the first RequestLoginChallenge has created the SRP state.
        if (srpProtocol != null)
        {
            return HashUtilities.ArrayToString(srpProtocol.SessionKeyRaw.getBytes());
        }
        return null;
    }

    /// <summary>
    /// Current game server. You could modify it at here.
    /// </summary>
    public LS2C_Login_Proof_Res.LoginGameServer CurrGameServer { get; set; }

    /// <summary>
    /// All game server. You could load they at here.
    /// </summary>
    public List<LS2C_Login_Proof_Res.LoginGameServer> AllGameServers { get; set; }

    public void SetUserMacDerivce(string userUDID)
    {
        m_udid = userUDID;
    }

    public string GetUserMacDevice()
    {
        // An empty UDID is filled once from the Unity device identifier and then cached.
        if (m_udid.Length < 1)
        {
            m_udid = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        }
        return m_udid;
    }

    public void RequestCheckChannelAndVersion(string channel, string version, string sdkVersion)
    {
        NetSender.Instance.RequestCheckChannelAndVersion(channel, version, sdkVersion);
    }

    public void ReceiveCheckChannelAndVersion(Packet pak)
    {
        // Only SUCCESS leads on to session verification, and only a forced upgrade stores a
        // download URL; every other code is ignored here.
        LS2C_Channel_And_Version_Res data = (LS2C_Channel_And_Version_Res)pak.m_object;
        if (data.errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
        {
            Debug.LogWarning("ReceiveCheckChannelAndVersion---" + data.errorCode);
            if (ThirdPartyPlatform.useSDKLogin)
            {
                // The last argument is 1 for a bind request; m_needBind is cleared so that only
                // one request binds.
                if (m_needBind)
                {
                    m_needBind = false;
                    NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId,
                        ThirdPartyPlatform.ChannelId, ThirdPartyPlatform.SDKVersion, 1);
                }
                else
                {
                    NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId,
                        ThirdPartyPlatform.ChannelId, ThirdPartyPlatform.SDKVersion, 0);
                }
            }
            else
            {
                NetSender.Instance.RequestTh3PlatformVerifySession(ThirdPartyPlatform.SessionId,
                   "lordalix_in", ThirdPartyPlatform.SDKVersion, 0);
            }
        }
        else if (data.errorCode == (int)NetCmd.LS2C_ResultCode.VERSION_LOW_MUST_DOWNLOAD)
        {
            if (data.isEnforceUpgrade)
            {
                GameDefines.DownloadSkipToUrl = data.versionDownload;
            }

        }
    }
    public void ReceiveTh3PlatformVerifySession(Packet pak)
    {
        LS2C_Verify_Session_Res data = (LS2C_Verify_Session_Res)pak.m_object;
        Debug.LogError(data.errorCode + "022222222222222222222222222222222222222222222222222222");
        Debug.LogError(data.errorCode + "022222222222222222222222222222222222222222222222222222");

        if (data.errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
        {
            if (data.bindFlag == 0)//未绑定
            {
                Debug.LogError("3333333333333333333333333333333333333333333333333333333333333");
                Debug.LogError("3333333333333333333333333333333333333333333333333333333333333");
                GameDefines.Setting_LoginName = data.cuid.ToString();
                ThirdPartyPlatform.UserUniqId = data.cuid;
                Debug.LogWarning("SendUserID+" + data.cuid);
                if (data.sessionId.Length <= 0)//没有session
                {
                    Debug.LogError("444444444444444444444444444444444444444444444444444444");
                    Debug.LogError("444444444444444444444444444444444444444444444444444444");
                    // With no session, the challenge goes out when dPlayerId is empty or when
                    // dTypeId equals the fixed type string; a record under another type sends
                    // nothing here.
                    if (data.dPlayerId.Length > 0 && data.dTypeId != "lordalix_in" && data.dTypeId != "lordalix")//已有登陆记录
                    {
                    }
                    else if (data.dPlayerId.Length > 0)
                    {
                        //lordalix_in登陆，直接登陆游戏
                        Debug.LogError("555555555555555555555555555555555555555555555555555555");
                        Debug.LogError("555555555555555555555555555555555555555555555555555555");
                        RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
                    }
                    else//完全没有登陆记录
                    {
                        //直接登陆游戏
                        Debug.LogError("666666666666666666666666666666666666666666666666666666");
                        Debug.LogError("666666666666666666666666666666666666666666666666666666");
                        RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
                    }
                }
                else//有session
                {
                    Debug.LogError("777777777777777777777777777777777777777777777777777777");
                    Debug.LogError("777777777777777777777777777777777777777777777777777777");
                    // With a session, the challenge goes out unless fPlayerId is empty, dPlayerId
                    // is non-empty and dTypeId equals the fixed type string.
                    if (data.fPlayerId.Length > 0 || data.dPlayerId.Length <= 0 || data.dTypeId != "lordalix_in")
                    {
                        Debug.LogError("88888888888888888888888888888888888888888888888");
                        //已绑定，直接登录游戏。
                        RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);

                    }
                }
            }
            else//绑定成功
            {
                Debug.LogError("99999999999999999999999999999999999999999999");
                GameDefines.Setting_LoginName = data.cuid.ToString();
                ThirdPartyPlatform.UserUniqId = data.cuid;
                Debug.LogWarning("SendUserID+" + data.cuid);
                RequestLoginChallenge(GameDefines.Setting_LoginName, GameDefines.Setting_LoginPass);
            }
        }
        else if (data.errorCode == (int)NetCmd.LS2C_ResultCode.THIRD_PLATFORM_LOGIN_NOT_NORMAL)
        {
            // do nothing here
        }
    }

    public void RequestLoginChallenge(string account, string password)
    {
        string nd = account;
        string dm = password;
        // The UDID must have at least 4 characters, or Substring(1, 3) below throws
        // ArgumentOutOfRangeException.
        string udid = m_udid;
        if (udid.Length < 1)
        {
            m_udid = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            udid = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        }
        string ndType = "lordalix_in";
        Debug.LogWarning("request challenge " + udid);
        if (ThirdPartyPlatform.useSDKLogin)
        {
            // Both paths set the SRP password to the MD5 of UDID + hash key + characters 1 to 3 of
            // the UDID, e.g. "a1b2c3d4" gives "1b2", and the account name is uppercased.
            String key = udid.Substring(1, 3);
            dm = udid + sandHashKey + key;
            ndType = ThirdPartyPlatform.PlatformName;
            password = HashUtilities.CalculateMD5Hash(dm);
            srpProtocol = new SecureRemotePassword(nd.ToUpper(), password);
            NetSender.Instance.RequestLoginChallenge(nd, udid, ndType);
        }
        else
        {
            // Without SDK login the account becomes the digits of the UDID and the type stays the
            // fixed string.
            nd = ParseNumberString(udid);
            String key = udid.Substring(1, 3);
            dm = udid + sandHashKey + key;
            password = HashUtilities.CalculateMD5Hash(dm);
            srpProtocol = new SecureRemotePassword(nd.ToUpper(), password);
            NetSender.Instance.RequestLoginChallenge(nd, udid, ndType);
        }

    }

    private string ParseNumberString(String deviceUniqueId)
    {
        StringBuilder build = new StringBuilder();
        for (int i = 0; i < deviceUniqueId.Length; i++)
        {
            char tmp = deviceUniqueId[i];
            if (char.IsDigit(tmp))
            {
                build.Append(tmp);
                // Stops once nine digits are taken, e.g. "a12b3456789012" gives "123456789"; a
                // UDID with no digits gives the fixed fallback below.
                if (build.Length > 8)
                {
                    break;
                }
            }
        }
        if (build.Length == 0)
        {
            return "188888";
        }
        return build.ToString();
    }

    /// <summary>
    /// Receieve the packet of the challenge to login.
    /// </summary>
    /// <param name="pak"></param>
    public void ReceiveLoginChallenge(Packet pak)
    {
        LS2C_Login_Challenge_Res data = (LS2C_Login_Challenge_Res)pak.m_object;
        if (data.errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
        {
            Debug.LogWarning(" receiveLoginChallenge ");
            // B and salt are assigned before A and M are read, since in SRP the client proof M is
            // derived from them.
            srpProtocol.PublicEphemeralValueB = new BigInteger(data.b.AddZeroFirst());
            srpProtocol.Salt = new BigInteger(data.salt.AddZeroFirst());
            byte[] sendProofA = srpProtocol.PublicEphemeralValueA.getBytes();
            byte[] sendProofM = srpProtocol.ClientSessionKeyProof_M.getBytes();
            NetSender.Instance.RequestLoginProof(sendProofA, sendProofM, ThirdPartyPlatform.SDKVersion, GameDefines.GAME_ID);
        }
        else if (data.errorCode == (int)NetCmd.LS2C_ResultCode.NOT_VIP_ACCOUNT)
        {

            // A failed challenge clears the saved password, and no proof is sent.
            GameDefines.Setting_LoginPass = string.Empty;
            Debug.Log("[LSNetManager]: " + data.errorCode + " In ReceiveLoginChallenge");
        }
        else
        {

            GameDefines.Setting_LoginPass = string.Empty;
            Debug.Log("[LSNetManager]: " + data.errorCode + " In ReceiveLoginChallenge");
        }

    }

    /// <summary>
    /// Receive the packet of the proof to login.
    /// </summary>
    /// <param name="pak">Incoming packet.</param>
    public void ReceiveLoginProof(Packet pak)
    {
        LS2C_Login_Proof_Res data = (LS2C_Login_Proof_Res)pak.m_object;
        if (data.errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
        {
            ThirdPartyPlatform.needActivtionCode = data.isNeedActivation;
            // Stores the server proof and copies the SRP session key to the global manager's
            // sessionKey, which StartCrypt later needs.
            srpProtocol.ServerProof = new BigInteger(data.m2.AddZeroFirst());
            IsUserVerify = true;
            Singleton<Globals>.Instance.MGSNetManager.sessionKey = srpProtocol.SessionKeyRaw.getBytes();
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID = data.accountID;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerIcon = data.playerAvatar;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerLv = data.playerDegree;
            Singleton<Globals>.Instance.MGameDataManager.MActorData.PresentPlayerName = data.playerName;
            // The hex form of the session key, two lowercase digits per byte, is what
            // RequestEnterGameServer sends.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Singleton<Globals>.Instance.MGSNetManager.sessionKey.Length; i++)
            {
                sb.Append(Singleton<Globals>.Instance.MGSNetManager.sessionKey[i].ToString("x2"));
            }
            Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey = sb.ToString();
        }
        else if (data.errorCode == (int)NetCmd.LS2C_ResultCode.SERVER_IS_FULL)
        {
            // A full server only sets this flag and leaves IsUserVerify and the password
            // unchanged.
            GameDefines.isServerFull = true;
        }
        else
        {
            IsUserVerify = false;
            GameDefines.Setting_LoginPass = string.Empty;
            Debug.Log("[LSNetManager]: " + data.errorCode + " In ReceiveLoginProof");
        }
    }

    public void RequestEnterLoginServer(string actCode = "-1")
    {
        long nPlayerID = Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
        // Throws FormatException if the stored server ID is not an integer.
        int nServerID = int.Parse(GameDefines.Setting_GameServerID);
        NetSender.Instance.RequestLoginConfirmGameServer(nPlayerID, nServerID, actCode);

        // The config file is written after the quality change, so the change is saved with it.
        GameDefines.Setting_ScreenQuality = 1;

        //立即保存附带file文件
        GameDefines.WriteConfigFile();

    }

    /// <summary>
    /// 确认进入某个游戏服务器区域
    /// </summary>
    /// <param name="pak"></param>
    public void ReceiveLoginConfirmGameServer(Packet pak)
    {
        LS2C_Confirm_Server_Res res = null;
        if (pak != null)
        {
            res = (LS2C_Confirm_Server_Res)pak.m_object;
        }
        else
        {
            return;
        }

        // Only non-success codes other than the four activation and tower codes count as real
        // errors, e.g. NEED_ACTIVATION gives false and only logs.
        bool trueError = false;
        if (res.errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
        {
            // start heart beat
            m_hasLogined = true;

            Debug.Log("[LSNetManager]: before request enter ReceiveLoginConfirmGameServer");
            RequestEnterGameServer(ThirdPartyPlatform.LoginAdress);
            Debug.Log("[LSNetManager]: Success In ReceiveLoginConfirmGameServer");
            ThirdPartyPlatform.needActivtionCode = false;
        }
        else
        {
            if (res.errorCode == (int)NetCmd.LS2C_ResultCode.NEED_INPUT_ACTIVATION_CODE ||
                res.errorCode == (int)NetCmd.LS2C_ResultCode.NOT_FIND_TOWER_INFO)
            {
                trueError = false;
            }
            else
            {
                trueError = true;
            }
        }

        if (res.errorCode == (int)NetCmd.LS2C_ResultCode.ACTIVATION_COUNT_FULL)
        {
            trueError = false;
        }
        else if (res.errorCode == (int)NetCmd.LS2C_ResultCode.NEED_ACTIVATION)
        {
            trueError = false;
            Debug.Log("[LSNetManager]: " + res.errorCode + " In ReceiveLoginConfirmGameServer");
        }

        if (trueError)
        {
            if (ThirdPartyPlatform.needActivtionCode)
            {
                ThirdPartyPlatform.IsInputActivtionCode = false;
            }
            Debug.Log("[LSNetManager]: " + res.errorCode + " In ReceiveLoginConfirmGameServer");
        }
    }

    public void RequestEnterGameServer(string ip)
    {
        Debug.LogError("--------------------是否登录到服务器--------------------");
        if (GameDefines.UpgradCanBeUse)
        {
            String[] clientStatus = { "1.0.0.10", "1.0.0.1" , "0"};
            // Sends the PlayerID and the hex session key stored by ReceiveLoginProof, so this must
            // follow a successful proof reply.
            NetSender.Instance.RequestEnterGameServer(Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID,
                Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey, clientStatus);
        }
        else
        {
            String[] clientStatus = { "1.0.0.10", "1.0.0.1" , "0"};
            NetSender.Instance.RequestEnterGameServer(Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID,
                Singleton<Globals>.Instance.MGameDataManager.MActorData.SessionKey, clientStatus);
        }

        
        Debug.LogError("--------------------连接到了服务器---------------------------");
    }

    #endregion
}

/*
 * Keeps a clock reference for each of three servers and uses it to turn server timestamps into
 * relative-age or countdown text. SetServerTime or RenewServerTime records, per TimeServer, the
 * server time last received and the local DateTime.Now at that moment. TimeDiff projects the
 * current server time as that server time plus the local time elapsed since, and subtracts it from
 * a parsed timestamp. GetDateTime, GetExpireTimeSeconds and GetDiffTime build on TimeDiff, so a
 * server's time should be set before they are used for it. Instances hold a separate countdown:
 * SetTime stores seconds and a receive time, and RemainTime and PassedTime measure against them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class DateTimeControl
{
	/// <summary>
	/// Pairs one server's last accepted time with the local clock reading at acceptance; isSet
	/// tells RenewServerTime whether such a pair exists yet.
	/// </summary>
	private class DateTimeInfo
	{
		public bool isSet = false;
		public DateTime serverTime = new DateTime();			// 서버의 시간
		public DateTime clientTime = new DateTime();			// 클라이언트 시간(서버시간을 받은 시점)
	}
	
	public enum TimeServer
	{
		eLobby,
		eRoom,
		eDB,
	}
	
	/// <summary>
	/// Holds one entry per TimeServer member, created up front, so indexing by any member never
	/// throws KeyNotFoundException; the table is static and shared by every caller.
	/// </summary>
	private static Dictionary<TimeServer, DateTimeInfo> serverTime = new Dictionary<TimeServer, DateTimeInfo>()
	{
		{TimeServer.eLobby, new DateTimeInfo(){isSet = false}},
		{TimeServer.eRoom, new DateTimeInfo(){isSet = false}},
		{TimeServer.eDB, new DateTimeInfo(){isSet = false}},
	};
	
	public DateTime recvTime = DateTime.Now;			// 서버 시간을 받은 시간 
	public int remainSecond;							// 받은 서버 시간을 초로 환산 								
	
	// 문자열 '2013-9-2 16:44:30' 을 DateTime변수로 변환
	private static TimeSpan TimeDiff(TimeServer serverIndex, string time)
	{
	    // The single-letter fields accept unpadded parts such as "9" as well as "09"; any other
	    // shape throws FormatException.
	    DateTime a = DateTime.ParseExact (time, "yyyy-M-d H:m:s", CultureInfo.InvariantCulture);
		
		// 서버시간 - 로컬타임
		TimeSpan t = a - serverTime[serverIndex].serverTime - (DateTime.Now - serverTime[serverIndex].clientTime);
		
		// Positive means the timestamp is ahead of projected server time; e.g. server set to
		// 12:00:00 with 30 local seconds passed projects 12:00:30, so 12:05:30 gives +300 s and
		// 11:59:30 gives -60 s.
		return t;
	}
	
	//----------------------------------------------------------------------
	// 서버 시간 세팅
	public static void SetServerTime(TimeServer serverIndex, string time)
	{
	    // Overwrites the stored pair unconditionally, unlike RenewServerTime.
	    DateTime a = DateTime.ParseExact(time, "yyyy-M-d H:m:s", CultureInfo.InvariantCulture);
		
		serverTime[serverIndex].isSet = true;
		serverTime[serverIndex].serverTime = a;
		serverTime[serverIndex].clientTime = DateTime.Now;
	}
	
	//----------------------------------------------------------------------
	// 서버시간 갱신
	// 서버시간이 이전 시간일 경우 갱신되지 않도록 한다.
	public static void RenewServerTime(TimeServer serverIndex, string time)
	{
	    DateTime recvTime = DateTime.ParseExact (time, "yyyy-M-d H:m:s", CultureInfo.InvariantCulture);
		
		if (serverTime[serverIndex].isSet)
		{
			TimeSpan timeDiff = recvTime - serverTime[serverIndex].serverTime;
			// Accepts the new value only if server time advanced more than local time did; stored
			// 12:00:00 and 10 local seconds later, 12:00:05 is ignored (5 < 10) but 12:00:15 is
			// accepted.
			if ((DateTime.Now - serverTime[serverIndex].clientTime).TotalSeconds < timeDiff.TotalSeconds)
			{
				serverTime[serverIndex].clientTime = DateTime.Now;
				serverTime[serverIndex].serverTime = recvTime;
			}
		}
		else
		{
			serverTime[serverIndex].isSet = true;
			serverTime[serverIndex].serverTime = recvTime;
			serverTime[serverIndex].clientTime = DateTime.Now;
		}
	}
	
	//----------------------------------------------------------------------
	// 현재 로컬 시간 주기
	public static string GetDateTime(TimeServer serverIndex, string writeDate)
	{
		// Only the empty string is caught; null reaches ParseExact, which throws
		// ArgumentNullException.
		if (writeDate == string.Empty) return string.Empty;
		
		// '5분 전'/'1시간 전'/'3일 전' 식으로 바꿔 준다.
		
		TimeSpan t = TimeDiff(serverIndex, writeDate);
		
		string retStr = string.Empty;
		// Zero or positive means not yet in the past. Otherwise the age is shown in seconds up to
		// 60 s, minutes up to 60 min, hours up to 24 h, then days; e.g. -90 s fails the seconds
		// test, gives TotalMinutes -1.5 and shows 1 minute.
		if (t.TotalSeconds >= 0)
		{
			retStr = "...";
		}
		else if (t.TotalSeconds >= -60)
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10001"), (int)-t.TotalSeconds);
		}
		else if (t.TotalMinutes >= -60)
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10002"), (int)-t.TotalMinutes);
		}
		else if (t.TotalHours >= -24)
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10003"), (int)-t.TotalHours);
		}
		else
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10004"), (int)-t.TotalDays);
		}
		
		return retStr;
	}
	
	//----------------------------------------------------------------------
	// 초를 n시간 n분 n초로 변환
	public static string GetRemainTime(int sec)
	{
		if (sec < 0) sec = 0;
		
		string retStr;
		// Hours are not capped at 24; 90061 seconds gives "25:01:01", and negative input shows
		// "00:00:00".
		int hour =  sec/(60 * 60);
		int min = (sec % (60 * 60)) / 60;
		int secd = sec % 60;
		retStr = string.Format("{0:00}:{1:00}:{2:00}", hour, min, secd);
		
		return retStr;
	}
	
	//----------------------------------------------------------------------
	// 초를 n시간 n분 n초로 변환
	// 24시간 이상이면 날짜로 출력
	public static string GetRemainTime2(int sec)
	{
		if (sec < 0) sec = 0;
		
		string retStr;
		int day  =  sec/(60 * 60 * 24);
		int hour =  sec/(60 * 60);
		int min = (sec % (60 * 60)) / 60;
		int secd = sec % 60;
		
		// Above 1000 days a fixed string without a number is used; 90061 seconds gives day 1 and
		// the day format, and only under one day is the hh:mm:ss form used.
		if (day > 1000)
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10006"));
		}
		else if (day > 0)
		{
			retStr = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "time_10005"), day);
		}
		else
		{
			retStr = string.Format("{0:00}:{1:00}:{2:00}", hour, min, secd);
		}
		
		return retStr;
	}
	
	//----------------------------------------------------------------------
	// 남은 시간을 초로 변환
	public static int GetExpireTimeSeconds(TimeServer serverIndex, string expireDateTime, int correctSec = 0)
	{
		if (expireDateTime == string.Empty) return 0;
		
		TimeSpan timeSpan = TimeDiff (serverIndex, expireDateTime);
		
		// correctSec acts as a safety margin; 100.7 seconds remaining with correctSec 5 returns
		// 95, while 4 seconds remaining returns 0.
		if (timeSpan.TotalSeconds <= correctSec) return 0;
		
		// expiredTime - recvTime - passedTime
		return (int)timeSpan.TotalSeconds - correctSec;
	}
	
	/// <summary>
	/// Unlike GetExpireTimeSeconds it has no empty-string check and no clamp, so past timestamps
	/// return negative seconds.
	/// </summary>
	public static int GetDiffTime(TimeServer serverIndex, string expireDateTime)
	{
		TimeSpan timeSpan = TimeDiff (serverIndex, expireDateTime);
		
		// expiredTime - recvTime - passedTime
		return (int)timeSpan.TotalSeconds;
	}
	
	public void SetTime(int second)
	{
		recvTime = System.DateTime.Now;
		remainSecond = second;
	}

	// 남은 시간
	public int RemainTime()
	{
		TimeSpan passedTime = DateTime.Now - recvTime;
		
		// Goes negative once the stored seconds have elapsed.
		return remainSecond - (int)passedTime.TotalSeconds;
	}
	
	public string RemainTime2()
	{
		int m, s;
		int remain = RemainTime();
		// Minutes are not capped at 60; 125 seconds shows "02:05".
		m = remain / 60;
		s = remain % 60;
		
		return string.Format("{0:00}:{1:00}", m, s);
	}
	
	// 지난 시간
	public int PassedTime()
	{
		TimeSpan passedTime = DateTime.Now - recvTime;
		// Equals minus RemainTime for the same elapsed time; after SetTime(60) and 75 seconds it
		// returns 15 while RemainTime gives -15.
		return (int)passedTime.TotalSeconds - remainSecond;
	}
}

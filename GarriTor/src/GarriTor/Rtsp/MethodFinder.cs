using System;
using System.Collections.Generic;

namespace GarriTor.Rtsp
{
    /// <summary>
    /// One row of the method table: the enum value, the method name as sent on the wire, and the
    /// class that handles it.
    /// </summary>
    public class MethodInfo
    {
        public Type ClassType;
        public string MethodName;
        public MethodType MethodType;
    }

    // Summary:
    //     This class is used to simplify the discovery of the most suitable RTSP method
    //     in respect of the passed method type.
    public static class RtspMethodFinder
    {
        // Summary:
        //     Gets the structured RTSP methods with regards of the MethodType enumeration type.
        public static List<MethodInfo> Methods;

        // Summary:
        //     Gets the structured RTSP method with regards of the passed RTSP method type.
        //
        // Parameters:
        //   methodType:
        //     A RTSP method type such as Describe.
        //
        // Returns:
        //     MethodInfo containing the name and meta data.
        public static MethodInfo GetMethod(MethodType methodType)
        {
            // Returns null if the method type has no entry. When several entries match, the first
            // in list order wins.
            return Methods.Find(t => t.MethodType == methodType);
        }

        static RtspMethodFinder()
        {
            // Filled once by the static constructor before any member is used. Names are upper
            // case and use underscores, for example "GET_PARAMETER" for GetParameter.
            Methods = new List<MethodInfo>()
            { 
                new MethodInfo(){ MethodType=MethodType.Play, MethodName="PLAY", ClassType=typeof(RtspPlay) },
                new MethodInfo(){ MethodType=MethodType.Record, MethodName="RECORD", ClassType=typeof(RtspRecord) },
                new MethodInfo(){ MethodType=MethodType.Pause, MethodName="PAUSE", ClassType=typeof(RtspPause) },

                new MethodInfo(){ MethodType=MethodType.Options, MethodName="OPTIONS", ClassType=typeof(RtspOptions) },
                new MethodInfo(){ MethodType=MethodType.Describe, MethodName="DESCRIBE", ClassType=typeof(RtspDescribe) }, 

                new MethodInfo(){ MethodType=MethodType.Setup, MethodName="SETUP", ClassType=typeof(RtspSetup) },
                new MethodInfo(){ MethodType=MethodType.Teardown, MethodName="TEARDOWN", ClassType=typeof(RtspTeardown) },
                new MethodInfo(){ MethodType=MethodType.Announce, MethodName="ANNOUNCE", ClassType=typeof(RtspAnnounce) },
                new MethodInfo(){ MethodType=MethodType.Redirect, MethodName="REDIRECT", ClassType=typeof(RtspRedirect) },
                new MethodInfo(){ MethodType=MethodType.GetParameter, MethodName="GET_PARAMETER", ClassType=typeof(RtspGetParameter) }, 
                new MethodInfo(){ MethodType=MethodType.SetParameter, MethodName="SET_PARAMETER", ClassType=typeof(RtspSetParameter) } 
            };
        }
    }
}

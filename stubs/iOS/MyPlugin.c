/* Stand-in for the iOS app's native bridge that MyPlugin calls through [DllImport("__Internal")]:
   the device is not rebuilt here, so each routine prints what it was asked to do. The build makes
   it into lib__Internal.so beside each output. */
#include <stdio.h>

static void say(const char *what)
{
	printf("iOS bridge: %s\n", what);
	fflush(stdout);
}

void _PostTweet(void) { say("post a tweet"); }

void _PostToFBWall(void) { say("post to the Facebook wall"); }

void _SendFeedback(void) { say("send feedback"); }

void _PlayVideo(void) { say("play the video"); }

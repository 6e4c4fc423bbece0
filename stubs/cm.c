/* Stand-in for the device's native library cm: device n is the file cmn in the working directory. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <unistd.h>

int cm_open(int *pdev, int index)
{
	char name[16];
	snprintf(name, sizeof name, "cm%d", index);
	*pdev = open(name, O_RDWR);
	return *pdev < 0 ? errno : 0;
}

int cm_close(int *pdev)
{
	return close(*pdev) ? errno : 0;
}

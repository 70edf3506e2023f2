/*
 * Stand-in for the key maker's native ClientKeyDll.dll, built into libClientKeyDll.so.
 * The real library drives a hardware licence key and the key maker's server; neither can be had
 * here. This one plays a machine with no key plugged in and a key server that always refuses: it
 * makes no key, computes nothing of the key's side of the helpers and leaves their values as they
 * came. The codes are those listed above Function_2.ServerConnect.
 */
#include <stdio.h>

/* -201 when the encrypted file can't be opened, else -202: no key, or a wrong authorization code. */
static int find_port(const char *filename, char *OutKeyPath)
{
	FILE *file = fopen(filename, "rb");

	OutKeyPath[0] = '\0';
	if (file == NULL)
		return -201;
	fclose(file);
	return -202;
}

int FindPort_3(const char *filename, int start, char *OutKeyPath)
{
	return find_port(filename, OutKeyPath);
}

int FindPort_4(const char *filename, int start, const char *HKey, const char *LKey, char *OutKeyPath)
{
	return find_port(filename, OutKeyPath);
}

int E_Ex_3(const char *HKey, const char *LKey, const char *filename, const char *filename_lll,
	const char *KeyPah)
{
	return -202;
}

int CalculateEx_3(const char *filename, int start, int pos, short *a, short *b, short *c, short *d,
	const char *KeyPah, int cycle)
{
	return -202;
}

/* -103: no connection to the key server. */
int ConnectServer(const char *servername, int port)
{
	return -103;
}

int DisconnectServer(void)
{
	return -103;
}

void AutoDisConnect(unsigned int timer, int biao)
{
}

/* Stand-in for the old USB key's native runtime (HASPMS32.DLL), written from the business layer's calls.
   It answers as a machine with no key attached and no network licence manager. */

#define LOCALHASP_ISHASP 1
#define NETHASP_LASTSTATUS 40
#define HASPERR_HASP_NOT_FOUND (-3)
#define HASPERR_NO_ACTIVE_NHLM 15

void hasp(int service, int seed, int lptnum, int pass1, int pass2, int *p1, int *p2, int *p3, int *p4)
{
    int status = service == NETHASP_LASTSTATUS ? HASPERR_NO_ACTIVE_NHLM : HASPERR_HASP_NOT_FOUND;

    *p1 = service == LOCALHASP_ISHASP ? 0 : status;
    *p2 = 0;
    *p3 = status;
}

/* Stand-in for the Windows shell: SHChangeNotify, which has nothing to reload here. */
void SHChangeNotify(int eventId, unsigned int flags, const void *item1, const void *item2)
{
}

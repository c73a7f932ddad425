namespace LibEntity
{
}

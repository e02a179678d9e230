namespace NetOpenX50
{
}

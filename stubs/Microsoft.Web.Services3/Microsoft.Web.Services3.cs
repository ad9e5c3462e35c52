// Sustituto de Microsoft.Web.Services3 (Web Services Enhancements 3.0): ningun
// registro de paquetes lo sirve. Solo declara el espacio de nombres que usa
// WSJGFirma/Mediadores_WSJG_FirmaService.cs, que no llama a ninguno de sus miembros.
namespace Microsoft.Web.Services3
{
}

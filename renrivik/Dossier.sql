-- Base soltatran (SQL Server) : la table que renrivik met à jour en mode mailing.
CREATE TABLE Dossier (
    code varchar(50) NOT NULL PRIMARY KEY,
    date_prochain_envoi datetime NULL
);

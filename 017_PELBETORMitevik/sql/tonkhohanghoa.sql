-- Upkeep of the lab stock: xetnghiem.tonkhohanghoa follows every line of xetnghiem.pshanghoa,
-- a receipt (Import) adding to the lot and an issue (Export) taking from it, and never falls
-- below zero (LabDataAccess reports that constraint as "out of stock").
-- Applied after the entity checks have made the tables.
DO $$ BEGIN
    ALTER TABLE xetnghiem.tonkhohanghoa ADD CONSTRAINT "tonkhohanghoa_tonkho_LonHon0_chk" CHECK (COALESCE(tonkho, 0) >= 0);
EXCEPTION WHEN duplicate_object THEN NULL;
END $$;

CREATE OR REPLACE FUNCTION xetnghiem.tonkhohanghoa_cong(r xetnghiem.pshanghoa, dau integer) RETURNS void AS $$
DECLARE
    sl numeric := COALESCE(r.soluong, 0) * dau * (CASE WHEN UPPER(r.loaixn) = 'EXPORT' THEN -1 ELSE 1 END);
BEGIN
    UPDATE xetnghiem.tonkhohanghoa SET tonkho = COALESCE(tonkho, 0) + sl
     WHERE COALESCE(mahh, '') = COALESCE(r.mahh, '') AND COALESCE(solo, '') = COALESCE(r.solo, '')
       AND COALESCE(dongia, 0) = COALESCE(r.dongia, 0) AND handung IS NOT DISTINCT FROM r.handung;
    IF NOT FOUND THEN
        INSERT INTO xetnghiem.tonkhohanghoa (mahh, solo, dongia, handung, tonkho) VALUES (r.mahh, r.solo, r.dongia, r.handung, sl);
    END IF;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE FUNCTION xetnghiem.tonkhohanghoa_capnhat() RETURNS trigger AS $$
BEGIN
    IF TG_OP IN ('UPDATE', 'DELETE') THEN PERFORM xetnghiem.tonkhohanghoa_cong(OLD, -1); END IF;
    IF TG_OP IN ('UPDATE', 'INSERT') THEN PERFORM xetnghiem.tonkhohanghoa_cong(NEW, 1); END IF;
    RETURN NULL;
END $$ LANGUAGE plpgsql;

CREATE OR REPLACE TRIGGER pshanghoa_tonkhohanghoa AFTER INSERT OR UPDATE OR DELETE ON xetnghiem.pshanghoa
    FOR EACH ROW EXECUTE FUNCTION xetnghiem.tonkhohanghoa_capnhat();
